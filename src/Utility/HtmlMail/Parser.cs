using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

namespace Utility.HtmlMail
{
    /// <summary>
    /// Fills a template's placeholders from a table. A placeholder is {$Key}, optionally followed by
    /// modificators applied left to right: {$Key|TRIM|UPPER} or {$Key|DEFAULT(text)}. A modificator is
    /// the Modificator class of that name in this namespace; the text in brackets is its argument.
    /// </summary>
    public class Parser
    {
        private static readonly Regex Placeholder = new Regex(@"\{\$(\w+)((?:\|\w+(?:\([^)]*\))?)*)\}");
        private static readonly Regex Step = new Regex(@"\|(\w+)(?:\(([^)]*)\))?");
        private readonly string _template;
        private readonly Hashtable _values;

        public Parser(string templatePath, Hashtable values)
        {
            _template = File.ReadAllText(templatePath);
            _values = values;
        }

        public string Parse()
        {
            return Placeholder.Replace(_template, m =>
            {
                string value = Convert.ToString(_values[m.Groups[1].Value]);
                foreach (Match step in Step.Matches(m.Groups[2].Value))
                {
                    var type = Type.GetType(typeof(Modificator).Namespace + "." + step.Groups[1].Value, true);
                    var modificator = (Modificator)Activator.CreateInstance(type, true);
                    string[] arguments = step.Groups[2].Success ? new[] { step.Groups[2].Value } : new string[0];
                    modificator.Apply(ref value, arguments);
                }
                return value;
            });
        }
    }
}
