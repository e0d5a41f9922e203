/*
 * Writes a template to a temp file and checks that Parser fills each {$key} from a Hashtable and
 * applies the pipe-separated modifiers after it, chained left to right.
 */
using System.Collections;
using System.IO;
using Xunit;

namespace Tests
{
    public class ClassTests
    {
        [Fact]
        public void Parser_FillsPlaceholdersAndAppliesModificators()
        {
            string template = Path.GetTempFileName();
            File.WriteAllText(template, "<p>{$Name|TRIM|UPPER}, {$Corp|DEFAULT(no corporation)}, {$Note|DEFAULT(none)} {$Html|HTMLENCODE}</p>");
            var values = new Hashtable { { "Name", "  ann " }, { "Corp", "  " }, { "Note", "kept" }, { "Html", "a<b" } };
            Assert.Equal("<p>ANN, no corporation, kept a&lt;b</p>", new Utility.HtmlMail.Parser(template, values).Parse());
        }
    }
}
