/*
 * Provides text filters for HTML mail templates; each filter derives from Modificator and rewrites
 * the value it is given in place through a ref string. Apply takes optional string parameters,
 * which only DEFAULT reads.
 */
using System;
using System.Collections;

namespace Utility.HtmlMail
{
    public abstract class Modificator
    {
        protected Hashtable _parameters = new Hashtable();
        public Hashtable Parameters => _parameters;
        public abstract void Apply(ref string Value, params string[] Parameters);
    }

    internal class NL2BR : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // Only "\n" is replaced, so "\r\n" becomes "\r<br>".
            Value = Value.Replace("\n", "<br>");
        }
    }

    internal class HTMLENCODE : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // Ampersands are replaced first; doing it after the others would turn "&lt;" into
            // "&amp;lt;".
            Value = Value.Replace("&", "&amp;");
            Value = Value.Replace("<", "&lt;");
            Value = Value.Replace(">", "&gt;");
        }

    }

    internal class UPPER : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.ToUpper();
        }
    }

    internal class LOWER : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.ToLower();
        }
    }

    internal class TRIM : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.Trim();
        }
    }

    internal class TRIMEND : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.TrimEnd();
        }
    }

    internal class TRIMSTART : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.TrimStart();
        }
    }

    internal class DEFAULT : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // A null or whitespace-only value is replaced by the first parameter; when no
            // parameter is passed this throws IndexOutOfRangeException.
            if (Value == null || Value.Trim() == string.Empty)
                Value = Parameters[0];
        }
    }
}
