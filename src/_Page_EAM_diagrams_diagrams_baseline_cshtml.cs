/*
 * Renders an HTML fragment that lists the baseline diagrams of one category, along with the client
 * script that works on that list. Execute opens the "EA" database and reads the category id from
 * the "cat" query string. It writes a table whose first two rows hold a title box with an add
 * button and a search box, then one row per matching diagram with view, edit and delete controls.
 * The embedded script loads other pages into #panel2 and #panel3 with jQuery, and writes the same
 * category id into its post and reload URLs so the reloaded list stays on that category.
 */
using System.Web.Routing;

namespace ASP {
    #line 1 "EAM/diagrams/diagrams_baseline.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Web.Security;
    
    #line 3 "EAM/diagrams/diagrams_baseline.cshtml"
using System.Web;

#line default
#line hidden

#line 4 "EAM/diagrams/diagrams_baseline.cshtml"
using System.Web.UI;

#line default
#line hidden

#line 5 "EAM/diagrams/diagrams_baseline.cshtml"
using System.Web.UI.WebControls;

#line default
#line hidden

#line 6 "EAM/diagrams/diagrams_baseline.cshtml"
using System.Web.WebPages;

#line default
#line hidden
    
    #line 1 "EAM/diagrams/diagrams_baseline.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    using WebMatrix.Data;
    
    #line 7 "EAM/diagrams/diagrams_baseline.cshtml"
    using System.Web.WebPages.Html;
    
    #line default
    #line hidden
    
    /// <summary>
    /// A Web Pages page with no fields of its own; each request builds its whole output in Execute.
    /// </summary>
    public class _Page_EAM_diagrams_diagrams_baseline_cshtml : System.Web.WebPages.WebPage {
        public _Page_EAM_diagrams_diagrams_baseline_cshtml() {
        }
        /// <summary>
        /// Returns the HttpApplication handling the current request, taken from Context.
        /// </summary>
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        public override void Execute() {
            
            #line 3 "EAM/diagrams/diagrams_baseline.cshtml"
  
    // Both queries below share this one connection. The finally block at the end of Execute closes
    // it, so it is released even if a query or a write throws partway through the output.
    var db = Database.Open("EA");
    try {
    // category_id is the raw query-string text, or null when cat is absent. It is bound as a query
    // parameter and also written into the script URLs further down.
    var category_id = Request.QueryString["cat"];
    var category = db.QuerySingle(@"select * from ea_categories where id=@0",category_id);

#line default
#line hidden
            
BeginContext(182, 10, true);
            #line 11 "EAM/diagrams/diagrams_baseline.cshtml"
WriteLiteral("\r\n\r\n<table");

#line default
#line hidden
EndContext(182, 10, true);
BeginContext(192, 17, true);
            // search_items finds the table through this id, so the id must stay in step with the
            // script.
            WriteLiteral(" id=\"items_table\"");
EndContext(192, 17, true);
BeginContext(209, 33, true);
            WriteLiteral(">\r\n    <tr>\r\n\r\n        <th><input");
EndContext(209, 33, true);
BeginContext(242, 12, true);
            WriteLiteral(" type=\"text\"");
EndContext(242, 12, true);
BeginContext(254, 21, true);
            WriteLiteral(" style=\"width:190px;\"");
EndContext(254, 21, true);
BeginContext(275, 19, true);
            // add_diagram reads this input's value as the new diagram's title.
            WriteLiteral(" id=\"diagram_title\"");
EndContext(275, 19, true);
BeginContext(294, 34, true);
            WriteLiteral(" placeholder=\"إنشاء تصميم جديد ..\"");
EndContext(294, 34, true);
BeginContext(328, 21, true);
            WriteLiteral(" /></th>\r\n        <th");
EndContext(328, 21, true);
BeginContext(349, 12, true);
            WriteLiteral(" colspan=\"2\"");
EndContext(349, 12, true);
BeginContext(361, 8, true);
            WriteLiteral("><button");
EndContext(361, 8, true);
BeginContext(369, 24, true);
            WriteLiteral(" onclick=\"add_diagram()\"");
EndContext(369, 24, true);
BeginContext(393, 3, true);
            WriteLiteral("><i");
EndContext(393, 3, true);
BeginContext(396, 20, true);
            WriteLiteral(" class=\"las la-plus\"");
EndContext(396, 20, true);
BeginContext(416, 55, true);
            WriteLiteral("></i></button></th>\r\n    </tr>\r\n    <tr>\r\n\r\n        <td");
EndContext(416, 55, true);
BeginContext(471, 12, true);
            WriteLiteral(" colspan=\"3\"");
EndContext(471, 12, true);
BeginContext(483, 7, true);
            WriteLiteral("><input");
EndContext(483, 7, true);
BeginContext(490, 12, true);
            WriteLiteral(" type=\"text\"");
EndContext(490, 12, true);
BeginContext(502, 18, true);
            // Every keystroke in this box reruns search_items over the rows below it.
            WriteLiteral(" id=\"search_items\"");
EndContext(502, 18, true);
BeginContext(520, 25, true);
            WriteLiteral(" onkeyup=\"search_items()\"");
EndContext(520, 25, true);
BeginContext(545, 25, true);
            WriteLiteral(" placeholder=\"بحث سريع..\"");
EndContext(545, 25, true);
BeginContext(570, 25, true);
            WriteLiteral(" /></td>\r\n\r\n    </tr>\r\n\r\n");
EndContext(570, 25, true);
            
            #line 35 "EAM/diagrams/diagrams_baseline.cshtml"
     // Only rows with baseline=1 in the requested category are listed. If cat is missing or
     // matches nothing, the loop writes no rows, and the table keeps just its two control rows.
     foreach (var item in db.Query(@"select * from EA_diagrams where baseline=1 and category_id=@0 ", category_id)) { 

#line default
#line hidden
BeginContext(715, 34, true);
            WriteLiteral("        <tr>\r\n\r\n            <td><a");
EndContext(715, 34, true);
BeginContext(749, 9, true);
            WriteLiteral(" href=\"#\"");
EndContext(749, 9, true);
// Builds the anchor id from a literal prefix and item.id, so a diagram with id 7 gets
// panel2-link-7. The script uses this id to move the panel2-link-active class onto the chosen row.
WriteAttribute("id", Tuple.Create(" id=\"", 758), Tuple.Create("\"", 783)
, Tuple.Create(Tuple.Create("", 763), Tuple.Create("panel2-link-", 763), true)
            
            #line 38 "EAM/diagrams/diagrams_baseline.cshtml"
                                   ,Tuple.Create(Tuple.Create("", 775), Tuple.Create<System.Object, System.Int32>(item.id, 775), false)
);
BeginContext(784, 20, true);
            WriteLiteral(" class=\"panel2-link\"");
EndContext(784, 20, true);
// Builds the click handler from literal text around item.id; for id 7 it becomes view_diagram(7).
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 804), Tuple.Create("\"", 836)
, Tuple.Create(Tuple.Create("", 814), Tuple.Create("view_diagram(", 814), true)
            
            #line 38 "EAM/diagrams/diagrams_baseline.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 827), Tuple.Create<System.Object, System.Int32>(item.id, 827), false)
, Tuple.Create(Tuple.Create("", 835), Tuple.Create(")", 835), true)
);
BeginContext(837, 1, true);
            WriteLiteral(">");
EndContext(837, 1, true);
BeginContext(839, 10, false);
            
            #line 38 "EAM/diagrams/diagrams_baseline.cshtml"
                                                                                            // Write HTML-encodes the title, unlike the
                                                                                            // WriteLiteral calls that emit the fixed markup.
                                                                                            Write(item.title);

#line default
#line hidden
EndContext(839, 10, false);
BeginContext(849, 34, true);
            WriteLiteral("</a></td>\r\n            <td><button");
EndContext(849, 34, true);
// The edit button calls edit_diagram with the row's id, which loads the spec page for that diagram
// into #panel3.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 883), Tuple.Create("\"", 915)
, Tuple.Create(Tuple.Create("", 893), Tuple.Create("edit_diagram(", 893), true)
            
            #line 39 "EAM/diagrams/diagrams_baseline.cshtml"
                                                               ,Tuple.Create(Tuple.Create("", 906), Tuple.Create<System.Object, System.Int32>(item.id, 906), false)
, Tuple.Create(Tuple.Create("", 914), Tuple.Create(")", 914), true)
);
BeginContext(916, 3, true);
            WriteLiteral("><i");
EndContext(916, 3, true);
BeginContext(919, 20, true);
            WriteLiteral(" class=\"las la-edit\"");
EndContext(919, 20, true);
BeginContext(939, 44, true);
            WriteLiteral("></i></button></td>\r\n            <td><button");
EndContext(939, 44, true);
// The delete button calls del_diagram with the row's id; the script asks for confirmation before
// posting.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 983), Tuple.Create("\"", 1014)
, Tuple.Create(Tuple.Create("", 993), Tuple.Create("del_diagram(", 993), true)
            
            #line 40 "EAM/diagrams/diagrams_baseline.cshtml"
                                                               , Tuple.Create(Tuple.Create("", 1005), Tuple.Create<System.Object, System.Int32>(item.id, 1005), false)
, Tuple.Create(Tuple.Create("", 1013), Tuple.Create(")", 1013), true)
);
BeginContext(1015, 3, true);
            WriteLiteral("><i");
EndContext(1015, 3, true);
BeginContext(1018, 21, true);
            WriteLiteral(" class=\"las la-trash\"");
EndContext(1018, 21, true);
BeginContext(1039, 36, true);
            WriteLiteral("></i></button></td>\r\n        </tr>\r\n");
EndContext(1039, 36, true);
            
            #line 42 "EAM/diagrams/diagrams_baseline.cshtml"
    }

#line default
#line hidden
// edit_diagram and view_diagram differ only in the page they load into #panel3. Both clear the
// active class from every link, mark the clicked row, and scroll #panel3 back to the top.
BeginContext(1086, 649, true);
            WriteLiteral(@"
</table>

<script>
    function edit_diagram(id) {


        $(""#panel3"").load(""specs_diagram_baseline.cshtml?id="" + id);
       $("".panel2-link"").removeClass(""panel2-link-active"");
        $(""#panel2-link-"" + id).addClass(""panel2-link-active"");
        $(""#panel3"").scrollTop(0);
    }

    function view_diagram(id) {


        $(""#panel3"").load(""diagram_baseline.cshtml?id="" + id);
        $("".panel2-link"").removeClass(""panel2-link-active"");
        $(""#panel2-link-"" + id).addClass(""panel2-link-active"");
        $(""#panel3"").scrollTop(0);
    }
    function add_diagram() {

        $.post(""add_del_baseline.cshtml?cat=");
EndContext(1086, 649, true);
BeginContext(1736, 8, false);
            
            #line 85 "EAM/diagrams/diagrams_baseline.cshtml"
                       // The category id is written into the post URL so the add goes to the
                       // current category. add_diagram treats the response body as the new
                       // diagram's id, parsed with Number.parseInt, and uses it to load the new
                       // diagram's spec page.
                       Write(category_id);

#line default
#line hidden
EndContext(1736, 8, false);
BeginContext(1744, 296, true);
            WriteLiteral(@""",
            {
                ""diagram"": document.getElementById(""diagram_title"").value
            }).done(function (data) {
                $(""#panel3"").load(""specs_diagram_baseline.cshtml?id="" + Number.parseInt(data));

                $(""#panel2"").load(""diagrams_baseline.cshtml?cat=");
EndContext(1744, 296, true);
BeginContext(2041, 8, false);
            
            #line 91 "EAM/diagrams/diagrams_baseline.cshtml"
                                                              // After the list reloads into #panel2, the callback
                                                              // applies the active class to the new row only when
                                                              // the load reports success, because that row exists
                                                              // only in the reloaded markup. scrollTop(10000)
                                                              // scrolls the panel far down.
                                                              Write(category_id);

#line default
#line hidden
EndContext(2041, 8, false);
BeginContext(2049, 557, true);
            WriteLiteral(@""", function (responseTxt, statusTxt, xhr) {
                    if (statusTxt == ""success"") {
                        $(""#panel2"").scrollTop(10000);
                        $("".panel2-link"").removeClass(""panel2-link-active"");
                        $(""#panel2-link-"" + Number.parseInt(data)).addClass(""panel2-link-active"");
                    }
                });

            });


    }






    function del_diagram(id) {
        if (confirm(""هل تريد تأكيد حذف النموذج نهائيا؟"")) {

            $.post(""add_del_baseline.cshtml?cat=");
EndContext(2049, 557, true);
BeginContext(2607, 8, false);
            
            #line 119 "EAM/diagrams/diagrams_baseline.cshtml"
                                              // The delete post also targets the current category
                                              // and sends the id as a string under delete_diagram.
                                              Write(category_id);

#line default
#line hidden
EndContext(2607, 8, false);
BeginContext(2615, 165, true);
            // Once the delete completes, the list is reloaded for the same category and #panel3 is
            // replaced with empty.cshtml, so it no longer shows the removed diagram.
            WriteLiteral("\",\r\n            {\r\n                delete_diagram: id+\"\"\r\n                }).done(function () {\r\n                    $(\"#panel2\").load(\"diagrams_baseline.cshtml?cat=");
EndContext(2615, 165, true);
BeginContext(2781, 8, false);
            
            #line 124 "EAM/diagrams/diagrams_baseline.cshtml"
                                                                  Write(category_id);

#line default
#line hidden
EndContext(2781, 8, false);
// search_items uppercases both the filter and each row's first-cell text, which makes the
// substring match case-insensitive. Rows without a td are skipped. An empty filter shows every
// row, because indexOf of an empty string returns 0.
BeginContext(2789, 862, true);
            WriteLiteral(@""");
                 $(""#panel3"").load(""empty.cshtml"");
            });

        }
    }

    function search_items() {
        // Declare variables
        var input, filter, table, tr, td, i, txtValue;
        input = document.getElementById(""search_items"");
        filter = input.value.toUpperCase();
        table = document.getElementById(""items_table"");
        tr = table.getElementsByTagName(""tr"");

        // Rows 0 and 1 hold the new-diagram and search boxes, which stay shown.
        for (i = 2; i < tr.length; i++) {
            td = tr[i].getElementsByTagName(""td"")[0];
            if (td) {
                txtValue = td.textContent || td.innerText;
                if (txtValue.toUpperCase().indexOf(filter) > -1) {
                    tr[i].style.display = """";
                } else {
                    tr[i].style.display = ""none"";
                }
            }
        }
    }

</script>
");
EndContext(2789, 862, true);
            } finally { db.Close(); }

        }
    }
}
