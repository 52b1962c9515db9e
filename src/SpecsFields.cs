/*
 * Builds the HTML form field for one category input, and the text that a read-only page shows for
 * a stored value. Field picks the control from input_type and takes its choices from the non-empty
 * lines of input_default, marking the stored value as chosen. Shown turns an assessment's stored
 * value back into its label. Both split input_default through Lines, so the form and the read-only
 * view see the same list of lines.
 */
using System.Linq;
using System.Text;
using System.Web;

namespace ASP
{
    /// <summary>
    /// A component's spec fields as the specs pages show them: the form field "input-&lt;id&gt;" of an
    /// input of its category, typed by input_type with its options from the lines of input_default,
    /// and the value that a read-only page shows (an assessment's "label:value" line by its label).
    /// </summary>
    public static class SpecsFields
    {
        private static string[] Lines(string text)
        {
            // Null text gives an empty array. Carriage returns are dropped so CRLF and LF text
            // split alike, and blank lines are skipped: "a\r\n\r\nb" gives [a, b].
            return (text ?? "").Replace("\r", "").Split('\n').Where(line => line != "").ToArray();
        }

        /// <summary>
        /// Value and label are encoded separately, so an option can submit one string and show
        /// another, as assessment options do.
        /// </summary>
        private static string Option(string value, string label, bool selected)
        {
            return "<option value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"" + (selected ? " selected" : "") + ">" +
                HttpUtility.HtmlEncode(label) + "</option>";
        }

        public static IHtmlString Field(dynamic input, string value)
        {
            // The save pages read fields back by the name input-<id>. The type is used as given,
            // so an unknown or null input_type falls through to the default text box.
            string name = "name=\"input-" + input.id + "\"", type = input.input_type;
            string[] options = Lines(input.input_default);
            // A missing stored value (null from QueryValue) becomes empty, which leaves a select
            // on its blank option and a checkbox unchecked.
            value = value ?? "";
            var html = new StringBuilder();
            switch (type)
            {
                case "check":
                    // Only the exact string Yes checks the box, and the submitted value is Yes. An
                    // unchecked box sends no field at all.
                    html.Append("<input type=\"checkbox\" " + name + " value=\"Yes\"" + (value == "Yes" ? " checked" : "") + " />");
                    break;
                case "select":
                case "multi_select":
                    // A multi_select value is a comma list: "ويب,مكتب" selects both options. An
                    // option whose text contains a comma can never match, because the value is
                    // split at that comma.
                    var chosen = type == "select" ? new[] { value } : value.Split(',');
                    // A single select gets a leading empty option so that nothing need be chosen.
                    // The multiple select has none.
                    html.Append("<select " + name + (type == "select" ? "><option value=\"\"></option>" : " multiple>"));
                    foreach (var option in options)
                    {
                        html.Append(Option(option, option, chosen.Contains(option)));
                    }
                    html.Append("</select>");
                    break;
                case "assessment":
                    html.Append("<select " + name + "><option value=\"\"></option>");
                    // Lines without a colon are skipped. "جيد:2" shows the label جيد and submits
                    // the value 2, and any part after a second colon is ignored.
                    foreach (var option in options.Where(line => line.Contains(':')))
                    {
                        var parts = option.Split(':');
                        html.Append(Option(parts[1], parts[0], parts[1] == value));
                    }
                    html.Append("</select>");
                    break;
                case "textarea":
                    html.Append("<textarea " + name + " rows=\"4\">" + HttpUtility.HtmlEncode(value) + "</textarea>");
                    break;
                case "list":
                    // The datalist only suggests the options, so any typed text is still
                    // submitted. Its id list-<id> ties it to this text box.
                    html.Append("<input type=\"text\" " + name + " list=\"list-" + input.id + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) +
                        "\" /><datalist id=\"list-" + input.id + "\">" + string.Concat(options.Select(o => Option(o, o, false))) + "</datalist>");
                    break;
                default:
                    // date and number keep their HTML input type. Every other type, including
                    // null, becomes a plain text box.
                    html.Append("<input type=\"" + (type == "date" || type == "number" ? type : "text") + "\" " + name + " value=\"" +
                        HttpUtility.HtmlAttributeEncode(value) + "\" />");
                    break;
            }
            return new HtmlString(html.ToString());
        }

        public static string Shown(dynamic input, string value)
        {
            // Other types return the stored value unchanged. For an assessment, the first line
            // whose value part matches gives the label, and a value matching no line (or null) is
            // returned as it is.
            if (input.input_type == "assessment")
            {
                foreach (string option in Lines(input.input_default))
                {
                    if (option.Contains(':') && option.Split(':')[1] == value)
                    {
                        return option.Split(':')[0];
                    }
                }
            }
            return value;
        }
    }
}
