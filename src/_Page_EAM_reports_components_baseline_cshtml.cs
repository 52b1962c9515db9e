/*
 * Renders a chart report for one category, chosen by the "cat" query value, from the "EA"
 * database. It writes the category title as a heading. Then it handles the category's inputs in
 * three passes: select inputs, then multi_select inputs, then assessment inputs. For each input it
 * writes a canvas, a table of option counts and a script that draws a chart on that canvas. The
 * options are the lines of the input's input_default text. Each count is how many
 * ea_components_specs rows for that input have a matching input_value. Chart labels and counts are
 * built as JavaScript array text in the same loop that writes the table rows, so the two stay in
 * step.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;

    public class _Page_EAM_reports_components_baseline_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_reports_components_baseline_cshtml()
        {
        }
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// All page output is produced here in one fixed order: open the connection, write the
        /// heading, run the three input loops, then close the connection. The close is in finally,
        /// so it also runs when a query or a write throws part way through the page.
        /// </summary>
        public override void Execute()
        {
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
try {
// cat is passed as the @0 parameter to every query below. If it is absent it is null, and an
// equality test against NULL matches no rows, so no input loop writes anything.
string cat = Request.QueryString["cat"];
// Without a "cat" query value that matches an existing category, QuerySingle returns null and
// the heading below is empty.
var category = db.QuerySingle("select * from ea_categories where id=@0", cat);


WriteLiteral("\r\n<h1");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">");


// The null-conditional operator writes nothing for a missing category instead of throwing. Write
// HTML-encodes the title.
Write(category?.title);


WriteLiteral(" - الوضع الحالي</h1>\r\n<hr />\r\n\r\n");

     // Select inputs get a pie chart. options and values start as "[" and each item appends one
     // comma-terminated entry, building JavaScript array text in parallel with the table rows.
     foreach(var row in db.Query("select * from ea_category_inputs where category_id=@0 and input_type = 'select'", cat)){
   var options = "[";
   var values = "[";


WriteLiteral("    <table>\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:600px;\"");

WriteLiteral(">\r\n                <canvas");

// The canvas id is "Chart-" followed by the input id, and the script below passes the same text to
// the Chart constructor, so each chart is drawn on its own canvas as long as input ids differ.
WriteAttribute("id", Tuple.Create(" id=\"", 529), Tuple.Create("\"", 553)
, Tuple.Create(Tuple.Create("", 534), Tuple.Create("Chart-", 534), true)
, Tuple.Create(Tuple.Create("", 540), Tuple.Create<System.Object, System.Int32>(row.id
, 540), false)
);

WriteLiteral(" style=\"width: 600px; max-width: 600px; display: inline-block; border: 1px solid #808" +
"080;\"");

WriteLiteral("></canvas>\r\n            </td>\r\n            <td>\r\n                <table>\r\n");

                    // Removing "\r" before splitting on "\n" gives one item per line for both
                    // line-ending styles. For example, "Yes\r\nNo" yields "Yes" and "No". A
                    // trailing newline yields an empty item, which still gets a row and a count.
                    foreach (var item in row.input_default.Replace("\r", "").Split('\n')){
                       // With true, JavaScriptStringEncode escapes the text and adds surrounding
                       // double quotes, so "Yes" becomes the literal "Yes" followed by a comma.
                       options += HttpUtility.JavaScriptStringEncode(item, true) + ",";
                       // Without wildcards added, LIKE matches the whole stored value. Any % or _
                       // inside the option text still acts as a wildcard.
                       var count = db.QueryValue("select count(*) from ea_components_specs where input_value like @0 and input_id=@1", item, row.id);
                       // Counts are appended as plain numbers. With Yes counted 4 and No counted
                       // 2, values becomes "[4,2," before the closing bracket is added.
                       values += count + ",";


WriteLiteral("                        <tr><td>");

                               Write(item);


WriteLiteral("</td><td");

WriteLiteral(" style=\"width:200px;\"");

WriteLiteral(">");

                                                                                 Write(count);


WriteLiteral("</td></tr>\r\n");

                    }


WriteLiteral("                </table>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n");

   
        options += "]";
        values += "]";
       options.Replace(",]", "]");
       values.Replace(",]", "]");


WriteLiteral("    ");

WriteLiteral("\r\n        <script>\r\nvar xValues = ");

                  // Html.Raw keeps the quotes in the array text as written. HTML encoding would
                  // turn them into entities and break the script.
                  Write(Html.Raw(options));


WriteLiteral(";\r\nvar yValues = ");

                  Write(Html.Raw(values));


// Colors are taken by position, so the first option gets the first color, the second option the
// second, and so on.
WriteLiteral(";\r\nvar barColors = [\r\n    \"#b91d47\",\r\n    \"#00aba9\",\r\n    \"#2b5797\",\r\n    \"#e8c3b" +
"9\",\r\n    \"#1e7145\",\r\n    \"#546de5\",\r\n    \"#ea8685\",\r\n    \"#574b90\",\r\n    \"#f19066\",\r\n    " +
"\"#596275\",\r\n    \"#f7d794\"\r\n];\r\n\r\n new Chart(\"Chart-");

Write(row.id);


WriteLiteral("\", {\r\n     type: \"pie\",\r\n  data: {\r\n    labels: xValues,\r\n    datasets: [{\r\n   " +
"   backgroundColor: barColors,\r\n      data: yValues\r\n    }]\r\n  },\r\n  options: {\r\n    " +
"title: {\r\n      display: true,\r\n      text: \"");

                           // The title is encoded without added quotes because the surrounding
                           // literal already supplies them. WriteLiteral applies no HTML encoding
                           // on top.
                           WriteLiteral(HttpUtility.JavaScriptStringEncode((string)row.input_title));


WriteLiteral("\"\r\n    }\r\n  }\r\n});\r\n        </script>\r\n    ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n");

 // Multi_select inputs follow the same steps as select inputs, but draw a doughnut chart and count
 // by substring.
 foreach(var row in db.Query("select * from ea_category_inputs where category_id=@0 and input_type = 'multi_select'", cat)){
   string options = "[";
   string values = "[";


WriteLiteral("    <table>\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:600px;\"");

WriteLiteral(">\r\n                <canvas");

WriteAttribute("id", Tuple.Create(" id=\"", 2299), Tuple.Create("\"", 2323)
, Tuple.Create(Tuple.Create("", 2304), Tuple.Create("Chart-", 2304), true)
, Tuple.Create(Tuple.Create("", 2310), Tuple.Create<System.Object, System.Int32>(row.id
, 2310), false)
);

WriteLiteral(" style=\"width: 600px; max-width: 600px; display: inline-block; border: 1px solid #808" +
"080;\"");

WriteLiteral("></canvas>\r\n            </td>\r\n            <td>\r\n                <table>\r\n");

                    foreach (var item in row.input_default.Replace("\r", "").Split('\n')){
                       options += HttpUtility.JavaScriptStringEncode(item, true) + ",";
                       // Wrapping the item in % counts every row whose input_value contains the
                       // option anywhere. A stored "Red,Blue" therefore counts once for Red and
                       // once for Blue, and a stored "Dark Red" also counts for Red.
                       var count = db.QueryValue("select count(*) from ea_components_specs where input_value like @0 and input_id=@1", "%" + item + "%", row.id);
                       values += count + ",";


WriteLiteral("                        <tr><td>");

                               Write(item);


WriteLiteral("</td><td");

WriteLiteral(" style=\"width:200px;\"");

WriteLiteral(">");

                                                                                 Write(count);


WriteLiteral("</td></tr>\r\n");

                    }


WriteLiteral("                </table>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n");

   
        options += "]";
        values += "]";
       options.Replace(",]", "]");
       values.Replace(",]", "]");


WriteLiteral("    ");

WriteLiteral("\r\n        <script>\r\nvar xValues = ");

                  Write(Html.Raw(options));


WriteLiteral(";\r\nvar yValues = ");

                  Write(Html.Raw(values));


WriteLiteral(";\r\nvar barColors = [\r\n    \"#b91d47\",\r\n    \"#00aba9\",\r\n    \"#2b5797\",\r\n    \"#e8c3b" +
"9\",\r\n    \"#1e7145\",\r\n    \"#546de5\",\r\n    \"#ea8685\",\r\n    \"#574b90\",\r\n    \"#f19066\",\r\n    " +
"\"#596275\",\r\n    \"#f7d794\"\r\n];\r\n\r\n new Chart(\"Chart-");

Write(row.id);


WriteLiteral("\", {\r\n     type: \"doughnut\",\r\n  data: {\r\n    labels: xValues,\r\n    datasets: [{\r\n   " +
"   backgroundColor: barColors,\r\n      data: yValues\r\n    }]\r\n  },\r\n  options: {\r\n    " +
"title: {\r\n      display: true,\r\n      text: \"");

                           WriteLiteral(HttpUtility.JavaScriptStringEncode((string)row.input_title));


WriteLiteral("\"\r\n    }\r\n  }\r\n});\r\n        </script>\r\n    ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n");

 // Assessment inputs draw a doughnut chart. Only lines in "label:value" form become options.
 foreach(var row in db.Query("select * from ea_category_inputs where category_id=@0 and input_type = 'assessment'", cat)){
   string options = "[";
   string values = "[";


WriteLiteral("    <table>\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:600px;\"");

WriteLiteral(">\r\n                <canvas");

WriteAttribute("id", Tuple.Create(" id=\"", 4080), Tuple.Create("\"", 4104)
, Tuple.Create(Tuple.Create("", 4085), Tuple.Create("Chart-", 4085), true)
, Tuple.Create(Tuple.Create("", 4091), Tuple.Create<System.Object, System.Int32>(row.id
, 4091), false)
);

WriteLiteral(" style=\"width: 600px; max-width: 600px; display: inline-block; border: 1px solid #808" +
"080;\"");

WriteLiteral("></canvas>\r\n            </td>\r\n            <td>\r\n                <table>\r\n");

                    foreach (var item in row.input_default.Replace("\r", "").Split('\n')){
                       // A line without ":", such as a blank one, is no option and is skipped.
                       if (!item.Contains(":")) { continue; }
                       options += HttpUtility.JavaScriptStringEncode(item, true) + ",";
                       // Only the text between the first and second ":" is matched. For "High:3",
                       // the count is of values equal to "3", while the full "High:3" is still
                       // shown as the label.
                       var count = db.QueryValue("select count(*) from ea_components_specs where input_value like @0 and input_id=@1", item.Split(':')[1], row.id);
                       values += count + ",";


WriteLiteral("                        <tr><td>");

                               Write(item);


WriteLiteral("</td><td");

WriteLiteral(" style=\"width:200px;\"");

WriteLiteral(">");

                                                                                 Write(count);


WriteLiteral("</td></tr>\r\n");

                    }


WriteLiteral("                </table>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n");

   
        // Only lines that passed the ":" check added entries, so labels and counts stay equal in
        // number even when lines were skipped.
        options += "]";
        values += "]";
       options.Replace(",]", "]");
       values.Replace(",]", "]");


WriteLiteral("    ");

WriteLiteral("\r\n        <script>\r\nvar xValues = ");

                  Write(Html.Raw(options));


WriteLiteral(";\r\nvar yValues = ");

                  Write(Html.Raw(values));


WriteLiteral(";\r\nvar barColors = [\r\n    \"#b91d47\",\r\n    \"#00aba9\",\r\n    \"#2b5797\",\r\n    \"#e8c3b" +
"9\",\r\n    \"#1e7145\",\r\n    \"#546de5\",\r\n    \"#ea8685\",\r\n    \"#574b90\",\r\n    \"#f19066\",\r\n    " +
"\"#596275\",\r\n    \"#f7d794\"\r\n];\r\n\r\n new Chart(\"Chart-");

Write(row.id);


WriteLiteral("\", {\r\n  type: \"doughnut\",\r\n  data: {\r\n    labels: xValues,\r\n    datasets: [{" +
"\r\n      backgroundColor: barColors,\r\n      data: yValues\r\n    }]\r\n  },\r\n  options: {" +
"\r\n    title: {\r\n      display: true,\r\n      text: \"");

                           // As in the other two loops, the input's title becomes the chart title,
                           // JavaScript-encoded inside the quoted literal.
                           WriteLiteral(HttpUtility.JavaScriptStringEncode((string)row.input_title));


WriteLiteral("\"\r\n    }\r\n  }\r\n});\r\n        </script>\r\n    ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n");

} finally { db.Close(); }

        }
    }
}

#pragma warning restore 1591
