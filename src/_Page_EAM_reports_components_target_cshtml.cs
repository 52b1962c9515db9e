/*
 * Renders a report for one category, chosen by the cat query value, showing the target state of
 * that category's inputs. For each input of type select, multi_select or assessment, it lists the
 * input's options next to how many ea_components_specs rows for that input have a matching
 * input_value_target, and draws the same counts as a chart. One database connection serves the
 * category lookup, the three input queries and every per-option count, and it is closed in the
 * finally block at the end of Execute. Each input gets a table beside a canvas, then a script that
 * fills label and count arrays and builds a chart on that canvas. The three loops differ only in
 * how an option line becomes a LIKE pattern and in the chart type.
 */
namespace ASP {
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_EAM_reports_components_target_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_reports_components_target_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
// Every query on the page goes through this one connection, so it must stay open until the last
// loop ends.
var db=Database.Open("EA");
try {
 // cat is passed as the bound parameter @0 rather than spliced into the SQL, both here and in the
 // three input queries below.
 string cat = Request.QueryString["cat"];  var category = db.QuerySingle("select * from ea_categories where id=@0", cat); 
WriteLiteral("\r\n<h1");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">");

#line 6 "EAM/reports/components_target.cshtml"
// QuerySingle returns null when no category matches the cat query value, including when cat is
// absent; the heading is then empty.
Write(category?.title);

#line default
#line hidden
WriteLiteral(" - الوضع المستهدف</h1>\r\n<hr />\r\n\r\n");

             // Each returned input row must supply id, input_default and input_title. The row id
             // links the canvas, the chart script and the count queries.
             foreach (var row in db.Query("select * from ea_category_inputs where category_id=@0 and input_type = 'select'", cat)) {
             // These strings hold JavaScript array literal text, one entry per option, and start
             // over for each input.
             string xValues = "[";
             string yValues = "[";
            
WriteLiteral("    <table>\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:600px;\"");

WriteLiteral(">\r\n                <canvas");

// The id becomes "Chart-" plus the row id, so row 12 gives "Chart-12". The script below passes the
// same string to new Chart, which finds this canvas because it is written first.
WriteAttribute("id", Tuple.Create(" id=\"", 531), Tuple.Create("\"", 555)
, Tuple.Create(Tuple.Create("", 536), Tuple.Create("Chart-", 536), true)
#line 35 "EAM/reports/components_target.cshtml"
, Tuple.Create(Tuple.Create("", 542), Tuple.Create<System.Object, System.Int32>(row.id

#line default
#line hidden
, 542), false)
);

WriteLiteral(" style=\"width: 600px; max-width: 600px; display: inline-block; border: 1px solid" +
" #808080;\"");

WriteLiteral("></canvas>\r\n            </td>\r\n            <td>\r\n                <table>\r\n" +
"");

#line 39 "EAM/reports/components_target.cshtml"
                     // input_default holds one option per line. Removing "\r" first lets both CRLF
                     // and LF text split cleanly, so "Yes\r\nNo" gives "Yes" and "No". A trailing
                     // newline yields a final empty option, which is still counted and shown.
                     foreach (var line in row.input_default.Replace("\r", "").Split('\n')) {
                        // Each label is JavaScript-encoded and quoted, so a quote or backslash in
                        // an option cannot end the string early. For example, Yes adds "Yes", to
                        // the array text.
                        xValues += "\""+HttpUtility.JavaScriptStringEncode(line)+"\",";
                        // The option is the whole LIKE pattern with no added wildcards, so it
                        // matches a target value equal to it. Any % or _ inside the option still
                        // acts as a wildcard. One count query runs per option.
                        var count = db.QueryValue("select count(*) from ea_components_specs where input_value_target like @0 and input_id=@1", line, row.id);
                        // The count is appended as bare number text, so options counted 3 and 0
                        // give [3,0, in the array text.
                        yValues += count + ",";
                        WriteLiteral("                        <tr><td>");

#line 42 "EAM/reports/components_target.cshtml"
                           // Write HTML-encodes the option text in the table cell.
                           Write(line);

#line default
#line hidden
                        WriteLiteral("</td><td");

WriteLiteral(" style=\"width:200px;\"");

WriteLiteral(">");

#line 42 "EAM/reports/components_target.cshtml"
                                                                              Write(count);

#line default
#line hidden
                        WriteLiteral("</td></tr>\r\n");

#line 43 "EAM/reports/components_target.cshtml"
                    }
                    

#line default
#line hidden
WriteLiteral("                </table>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n");

#line 48 "EAM/reports/components_target.cshtml"
                    xValues+="]";
                    yValues+="]";
                    xValues.Replace(",]","]");
                    yValues.Replace(",]","]");
            
            
#line default
#line hidden
WriteLiteral("    ");

WriteLiteral("\r\n        <script>\r\nvar xValues = ");

#line 56 "EAM/reports/components_target.cshtml"
// The contents are already JavaScript literal text, so Html.Raw is used. HTML encoding would turn
// the quotes into entities inside the script.
Write(Html.Raw(xValues));

#line default
#line hidden
WriteLiteral(";\r\nvar yValues = ");

#line 57 "EAM/reports/components_target.cshtml"
Write(Html.Raw(yValues));

#line default
#line hidden
// Eleven fixed colours are given to the slices in option order.
WriteLiteral(";\r\nvar barColors = [\r\n    \"#b91d47\",\r\n    \"#00aba9\",\r\n    \"#2b5797\",\r\n    \"#e8c" +
"3b9\",\r\n    \"#1e7145\",\r\n    \"#546de5\",\r\n    \"#ea8685\",\r\n    \"#574b90\",\r\n    \"#f1906" +
"6\",\r\n    \"#596275\",\r\n    \"#f7d794\"\r\n];\r\n\r\n new Chart(\"Chart-");

#line 73 "EAM/reports/components_target.cshtml"
               // This must produce the same id as the canvas attribute above, or the chart has no
               // canvas to draw on.
               Write(row.id);

#line default
#line hidden
WriteLiteral("\", {\r\n     type: \"pie\",\r\n  data: {\r\n    labels: xValues,\r\n    datasets: [{" +
"\r\n      backgroundColor: barColors,\r\n      data: yValues\r\n    }]\r\n  },\r\n  optio" +
"ns: {\r\n    title: {\r\n      display: true,\r\n      text: \"");

#line 84 "EAM/reports/components_target.cshtml"
        // The title is JavaScript-encoded because it sits inside a quoted string in the script.
        WriteLiteral(HttpUtility.JavaScriptStringEncode((string)row.input_title));

#line default
#line hidden
WriteLiteral("\"\r\n    }\r\n  }\r\n});\r\n        </script>\r\n    ");

WriteLiteral("\r\n");

#line 94 "EAM/reports/components_target.cshtml"
             }
            

#line default
#line hidden
WriteLiteral("\r\n");

#line 96 "EAM/reports/components_target.cshtml"
             // This loop does the same for multi_select inputs, whose stored targets can hold
             // several options at once.
             foreach (var row in db.Query("select * from ea_category_inputs where category_id=@0 and input_type = 'multi_select'", cat)) {
             string xValues = "[";
             string yValues = "[";
            
WriteLiteral("    <table>\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:600px;\"");

WriteLiteral(">\r\n                <canvas");

WriteAttribute("id", Tuple.Create(" id=\"", 2308), Tuple.Create("\"", 2332)
, Tuple.Create(Tuple.Create("", 2313), Tuple.Create("Chart-", 2313), true)
#line 102 "EAM/reports/components_target.cshtml"
, Tuple.Create(Tuple.Create("", 2319), Tuple.Create<System.Object, System.Int32>(row.id

#line default
#line hidden
, 2319), false)
);

WriteLiteral(" style=\"width: 600px; max-width: 600px; display: inline-block; border: 1px solid" +
" #808080;\"");

WriteLiteral("></canvas>\r\n            </td>\r\n            <td>\r\n                <table>\r\n" +
"");

#line 106 "EAM/reports/components_target.cshtml"
                     foreach (var line in row.input_default.Replace("\r", "").Split('\n')) {
                        xValues += "\""+HttpUtility.JavaScriptStringEncode(line)+"\",";
                        // Wrapping the option in % counts every target value that contains it, so
                        // a stored "Email, Phone" counts toward both Email and Phone. An option
                        // that is a substring of another, such as Mail inside Email, also counts
                        // that other option's rows.
                        var count = db.QueryValue("select count(*) from ea_components_specs where input_value_target like @0 and input_id=@1", "%" + line + "%", row.id);
                        yValues += count + ",";
                        WriteLiteral("                        <tr><td>");

#line 109 "EAM/reports/components_target.cshtml"
                           Write(line);

#line default
#line hidden
                        WriteLiteral("</td><td");

WriteLiteral(" style=\"width:200px;\"");

WriteLiteral(">");

#line 109 "EAM/reports/components_target.cshtml"
                                                                              Write(count);

#line default
#line hidden
                        WriteLiteral("</td></tr>\r\n");

#line 110 "EAM/reports/components_target.cshtml"
                    }
                    

#line default
#line hidden
WriteLiteral("                </table>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n");

#line 115 "EAM/reports/components_target.cshtml"
                    xValues+="]";
                    yValues+="]";
                    xValues.Replace(",]","]");
                    yValues.Replace(",]","]");
            
            
#line default
#line hidden
WriteLiteral("    ");

WriteLiteral("\r\n        <script>\r\nvar xValues = ");

#line 123 "EAM/reports/components_target.cshtml"
Write(Html.Raw(xValues));

#line default
#line hidden
WriteLiteral(";\r\nvar yValues = ");

#line 124 "EAM/reports/components_target.cshtml"
Write(Html.Raw(yValues));

#line default
#line hidden
WriteLiteral(";\r\nvar barColors = [\r\n    \"#b91d47\",\r\n    \"#00aba9\",\r\n    \"#2b5797\",\r\n    \"#e8c" +
"3b9\",\r\n    \"#1e7145\",\r\n    \"#546de5\",\r\n    \"#ea8685\",\r\n    \"#574b90\",\r\n    \"#f1906" +
"6\",\r\n    \"#596275\",\r\n    \"#f7d794\"\r\n];\r\n\r\n new Chart(\"Chart-");

#line 140 "EAM/reports/components_target.cshtml"
               Write(row.id);

#line default
#line hidden
// multi_select inputs use a doughnut chart, while select inputs use a pie.
WriteLiteral("\", {\r\n     type: \"doughnut\",\r\n  data: {\r\n    labels: xValues,\r\n    dataset" +
"s: [{\r\n      backgroundColor: barColors,\r\n      data: yValues\r\n    }]\r\n  },\r\n  o" +
"ptions: {\r\n    title: {\r\n      display: true,\r\n      text: \"");

#line 151 "EAM/reports/components_target.cshtml"
        WriteLiteral(HttpUtility.JavaScriptStringEncode((string)row.input_title));

#line default
#line hidden
WriteLiteral("\"\r\n    }\r\n  }\r\n});\r\n        </script>\r\n    ");

WriteLiteral("\r\n");

#line 161 "EAM/reports/components_target.cshtml"
             }
            

#line default
#line hidden
WriteLiteral("\r\n");

#line 163 "EAM/reports/components_target.cshtml"
             // Options for assessment inputs are lines of the form label:value, and only the value
             // is matched.
             foreach (var row in db.Query("select * from ea_category_inputs where category_id=@0 and input_type = 'assessment'", cat)) {
             string xValues = "[";
             string yValues = "[";
            
WriteLiteral("    <table>\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:600px;\"");

WriteLiteral(">\r\n                <canvas");

WriteAttribute("id", Tuple.Create(" id=\"", 4096), Tuple.Create("\"", 4120)
, Tuple.Create(Tuple.Create("", 4101), Tuple.Create("Chart-", 4101), true)
#line 169 "EAM/reports/components_target.cshtml"
, Tuple.Create(Tuple.Create("", 4107), Tuple.Create<System.Object, System.Int32>(row.id

#line default
#line hidden
, 4107), false)
);

WriteLiteral(" style=\"width: 600px; max-width: 600px; display: inline-block; border: 1px solid" +
" #808080;\"");

WriteLiteral("></canvas>\r\n            </td>\r\n            <td>\r\n                <table>\r\n" +
"");

#line 173 "EAM/reports/components_target.cshtml"
                     foreach (var line in row.input_default.Replace("\r", "").Split('\n')) {
                        // A line without a colon, such as a blank one, is no option and is skipped.
                        // Text after a second colon is left out of the match.
                        if (!line.Contains(":")) { continue; }
                        xValues += "\""+HttpUtility.JavaScriptStringEncode(line)+"\",";
                        // For a line "High:3", the pattern is "3", which matches a target stored
                        // exactly as 3, while the label and table cell show the full line.
                        var count = db.QueryValue("select count(*) from ea_components_specs where input_value_target like @0 and input_id=@1", line.Split(':')[1], row.id);
                        yValues += count + ",";
                        WriteLiteral("                        <tr><td>");

#line 176 "EAM/reports/components_target.cshtml"
                           // The table shows the whole label:value line, not just the matched
                           // value.
                           Write(line);

#line default
#line hidden
                        WriteLiteral("</td><td");

WriteLiteral(" style=\"width:200px;\"");

WriteLiteral(">");

#line 176 "EAM/reports/components_target.cshtml"
                                                                              Write(count);

#line default
#line hidden
                        WriteLiteral("</td></tr>\r\n");

#line 177 "EAM/reports/components_target.cshtml"
                    }
                    

#line default
#line hidden
WriteLiteral("                </table>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n");

#line 182 "EAM/reports/components_target.cshtml"
                    xValues+="]";
                    yValues+="]";
                    xValues.Replace(",]","]");
                    yValues.Replace(",]","]");
            
            
#line default
#line hidden
WriteLiteral("    ");

WriteLiteral("\r\n        <script>\r\nvar xValues = ");

#line 190 "EAM/reports/components_target.cshtml"
Write(Html.Raw(xValues));

#line default
#line hidden
WriteLiteral(";\r\nvar yValues = ");

#line 191 "EAM/reports/components_target.cshtml"
Write(Html.Raw(yValues));

#line default
#line hidden
WriteLiteral(";\r\nvar barColors = [\r\n    \"#b91d47\",\r\n    \"#00aba9\",\r\n    \"#2b5797\",\r\n    \"#e8c" +
"3b9\",\r\n    \"#1e7145\",\r\n    \"#546de5\",\r\n    \"#ea8685\",\r\n    \"#574b90\",\r\n    \"#f1906" +
"6\",\r\n    \"#596275\",\r\n    \"#f7d794\"\r\n];\r\n\r\n new Chart(\"Chart-");

#line 208 "EAM/reports/components_target.cshtml"
               Write(row.id);

#line default
#line hidden
// Assessment inputs also use a doughnut chart, built on the canvas with this input's id.
WriteLiteral("\", {\r\n  type: \"doughnut\",\r\n  data: {\r\n    labels: xValues,\r\n    dataset" +
"s: [{\r\n      backgroundColor: barColors,\r\n      data: yValues\r\n    }]\r\n  },\r\n  o" +
"ptions: {\r\n    title: {\r\n      display: true,\r\n      text: \"");

#line 219 "EAM/reports/components_target.cshtml"
        WriteLiteral(HttpUtility.JavaScriptStringEncode((string)row.input_title));

#line default
#line hidden
WriteLiteral("\"\r\n    }\r\n  }\r\n});\r\n        </script>\r\n    ");

WriteLiteral("\r\n");

#line 228 "EAM/reports/components_target.cshtml"
             }
            

#line default
#line hidden
WriteLiteral("\r\n");

#line 229 "EAM/reports/components_target.cshtml"
// The connection opened at the top is closed here, after all three input loops or on an
// exception earlier on the page.
} finally { db.Close(); }

#line default
#line hidden

        }
    }
}
#pragma warning restore 1591
