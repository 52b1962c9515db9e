/*
 * Renders an HTML table of the top-level, active components in one category, chosen by the "cat"
 * query-string value, with an input and button to add a component, a quick-search box and a delete
 * button on each row. Execute opens the "EA" database, reads the category row for the heading,
 * then writes one numbered table row per component. A closing script posts adds and deletes to
 * add_del_baseline.cshtml, reloads this same page into #panel2, and loads a component's specs into
 * #panel3. The escaped category value goes into every URL the script builds, so a reloaded list
 * stays on the same category.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.WebPages;
using WebMatrix.Data;

namespace ASP
{
    public class _Page_EAM_architect_components_baseline_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_architect_components_baseline_cshtml()
        {
        }
        /// <summary>
        /// Exposes the HttpApplication of the current request's context; nothing in this page reads
        /// it.
        /// </summary>
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// Writes the whole response in one pass: server-side queries first, then markup
        /// interleaved with the component rows, then the script; the database connection lives only
        /// for this call.
        /// </summary>
        public override void Execute()
        {
#line 1 "..\..\EAM\architect\components_baseline.cshtml"
   
    var db = Database.Open("EA");
    // The finally block at the end of Execute closes the connection even when a query or a write
    // throws, so every exit path releases it.
    try {

    // May be null when the request has no "cat" parameter; it is passed to the queries as a
    // parameter and never concatenated into SQL.
    var cat = Request.QueryString["cat"];
   

    // Returns null when no category has this id, which the heading handles with a null-conditional
    // read.
    var cat_row = db.QuerySingle("select * from ea_categories where id=@0", cat);

    // Uri.EscapeDataString throws on null, hence the fallback to an empty string; a value such as
    // "a b&c" becomes "a%20b%26c", so it can sit inside the script's URL strings without breaking
    // the query string.
    var cat_query = Uri.EscapeDataString(cat ?? "");

    // Display counter for the first column, starting at 1 and independent of the component ids, so
    // numbering stays 1, 2, 3 even when ids have gaps.
    int count = 1;


#line default
#line hidden
            BeginContext(309, 10, true);
            WriteLiteral("\r\n\r\n<table");
            EndContext(309, 10, true);
            BeginContext(319, 17, true);
            WriteLiteral(" id=\"items_table\"");
            EndContext(319, 17, true);
            BeginContext(336, 26, true);
            WriteLiteral(">\r\n    <tr>\r\n\r\n        <th");
            EndContext(336, 26, true);
            BeginContext(362, 12, true);
            WriteLiteral(" colspan=\"2\"");
            EndContext(362, 12, true);
            BeginContext(374, 1, true);
            WriteLiteral(">");
            EndContext(374, 1, true);
            BeginContext(376, 14, false);
#line 19 "..\..\EAM\architect\components_baseline.cshtml"
// With no matching category row this passes null instead of throwing, so the heading shows only
// the input box.
Write(cat_row?.title);

#line default
#line hidden
            EndContext(376, 14, false);
            BeginContext(390, 7, true);
            WriteLiteral(" <input");
            EndContext(390, 7, true);
            BeginContext(397, 12, true);
            WriteLiteral(" type=\"text\"");
            EndContext(397, 12, true);
            BeginContext(409, 21, true);
            WriteLiteral(" style=\"width:200px;\"");
            EndContext(409, 21, true);
            BeginContext(430, 24, true);
            // The add_component script reads this input by its id, so the id and the script must
            // change together.
            WriteLiteral(" id=\"baseline_component\"");
            EndContext(430, 24, true);
            BeginContext(454, 33, true);
            WriteLiteral(" placeholder=\"إضافة عنصر جديد ..\"");
            EndContext(454, 33, true);
            BeginContext(487, 29, true);
            WriteLiteral(" /></th>\r\n        <th><button");
            EndContext(487, 29, true);
            BeginContext(516, 26, true);
            WriteLiteral(" onclick=\"add_component()\"");
            EndContext(516, 26, true);
            BeginContext(542, 3, true);
            WriteLiteral("><i");
            EndContext(542, 3, true);
            BeginContext(545, 20, true);
            WriteLiteral(" class=\"las la-plus\"");
            EndContext(545, 20, true);
            BeginContext(565, 55, true);
            WriteLiteral("></i></button></th>\r\n    </tr>\r\n    <tr>\r\n\r\n        <td");
            EndContext(565, 55, true);
            BeginContext(620, 12, true);
            WriteLiteral(" colspan=\"3\"");
            EndContext(620, 12, true);
            BeginContext(632, 7, true);
            WriteLiteral("><input");
            EndContext(632, 7, true);
            BeginContext(639, 12, true);
            WriteLiteral(" type=\"text\"");
            EndContext(639, 12, true);
            BeginContext(651, 18, true);
            // Its only cell spans three columns, so search_items finds no second cell in this row
            // and never hides it.
            WriteLiteral(" id=\"search_items\"");
            EndContext(651, 18, true);
            BeginContext(669, 25, true);
            WriteLiteral(" onkeyup=\"search_items()\"");
            EndContext(669, 25, true);
            BeginContext(694, 25, true);
            WriteLiteral(" placeholder=\"بحث سريع..\"");
            EndContext(694, 25, true);
            BeginContext(719, 25, true);
            WriteLiteral(" /></td>\r\n\r\n    </tr>\r\n\r\n");
            EndContext(719, 25, true);
#line 38 "..\..\EAM\architect\components_baseline.cshtml"
    

    // Only rows with parent 0 and status 1 are listed, oldest id first; a newly added component
    // therefore appears last, which is why the reload after an add scrolls the panel to the
    // bottom.
    foreach (var row in db.Query("select * from EA_components where category_id=@0 and parent=0 and status=1 order by id asc", cat))
    {

#line default
#line hidden
            BeginContext(894, 30, true);
            WriteLiteral("        <tr>\r\n            <td>");
            EndContext(894, 30, true);
            BeginContext(925, 1, false);
#line 44 "..\..\EAM\architect\components_baseline.cshtml"
           // Row number shown to the user; it counts rows written, not database ids.
           Write(count);

#line default
#line hidden
            EndContext(925, 1, false);
            BeginContext(926, 25, true);
            WriteLiteral("</td>\r\n            <td><a");
            EndContext(926, 25, true);
            BeginContext(951, 9, true);
            WriteLiteral(" href=\"#\"");
            EndContext(951, 9, true);
            // Gives each link the id "panel2-link-" followed by the component id, for example
            // "panel2-link-42", which getSpecs and the add handler use to find and highlight the
            // link.
            WriteAttribute("id", Tuple.Create(" id=\"", 960), Tuple.Create("\"", 985)
, Tuple.Create(Tuple.Create("", 965), Tuple.Create("panel2-link-", 965), true)
#line 44 "..\..\EAM\architect\components_baseline.cshtml"
, Tuple.Create(Tuple.Create("", 977), Tuple.Create<System.Object, System.Int32>(row.id
#line default
#line hidden
, 977), false)
);
            BeginContext(986, 20, true);
            WriteLiteral(" class=\"panel2-link\"");
            EndContext(986, 20, true);
            // Clicking the name calls getSpecs with this row's id to load its specs into the third
            // panel.
            WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1006), Tuple.Create("\"", 1034)
, Tuple.Create(Tuple.Create("", 1016), Tuple.Create("getSpecs(", 1016), true)
#line 44 "..\..\EAM\architect\components_baseline.cshtml"
, Tuple.Create(Tuple.Create("", 1025), Tuple.Create<System.Object, System.Int32>(row.id
#line default
#line hidden
, 1025), false)
, Tuple.Create(Tuple.Create("", 1033), Tuple.Create(")", 1033), true)
);
            BeginContext(1035, 1, true);
            WriteLiteral(">");
            EndContext(1035, 1, true);
            BeginContext(1037, 9, false);
#line 44 "..\..\EAM\architect\components_baseline.cshtml"
                                                                              Write(row.name);

#line default
#line hidden
            EndContext(1037, 9, false);
            BeginContext(1046, 34, true);
            WriteLiteral("</a></td>\r\n            <td><button");
            EndContext(1046, 34, true);
            // The delete button passes the row id to del_component, which asks for confirmation
            // before posting.
            WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1080), Tuple.Create("\"", 1113)
, Tuple.Create(Tuple.Create("", 1090), Tuple.Create("del_component(", 1090), true)
#line 45 "..\..\EAM\architect\components_baseline.cshtml"
, Tuple.Create(Tuple.Create("", 1104), Tuple.Create<System.Object, System.Int32>(row.id
#line default
#line hidden
, 1104), false)
, Tuple.Create(Tuple.Create("", 1112), Tuple.Create(")", 1112), true)
);
            BeginContext(1114, 3, true);
            WriteLiteral("><i");
            EndContext(1114, 3, true);
            BeginContext(1117, 21, true);
            WriteLiteral(" class=\"las la-trash\"");
            EndContext(1117, 21, true);
            BeginContext(1138, 36, true);
            WriteLiteral("></i></button></td>\r\n        </tr>\r\n");
            EndContext(1138, 36, true);
#line 47 "..\..\EAM\architect\components_baseline.cshtml"
        // Incremented only after a row is fully written, so the next row gets the next number.
        count++;
    }

#line default
#line hidden
            BeginContext(1197, 369, true);
            // getSpecs clears the active class from every link before adding it to the clicked
            // one, so at most one link is highlighted; panel3 is scrolled to the top for the newly
            // loaded specs.
            WriteLiteral(@"
</table>

<script>
    function getSpecs(id) {


        $(""#panel3"").load(""specs_baseline.cshtml?id="" + id);
        $("".panel2-link"").removeClass(""panel2-link-active"");
        $(""#panel2-link-"" + id).addClass(""panel2-link-active"");
        $(""#panel3"").scrollTop(0);
    }

    function add_component() {

        $.post(""add_del_baseline.cshtml?cat=");
            EndContext(1197, 369, true);
            BeginContext(1567, 8, false);
#line 67 "..\..\EAM\architect\components_baseline.cshtml"
                                 Write(cat_query);

#line default
#line hidden
            EndContext(1567, 8, false);
            BeginContext(1575, 306, true);
            // The add response is parsed as an integer id; specs for that id load into panel3, and
            // the highlight runs only after the list reload succeeds, because the reload replaces
            // the links it must mark.
            WriteLiteral(@""",
            {
                ""baseline_component"": document.getElementById(""baseline_component"").value
            }).done(function (data) {
                $(""#panel3"").load(""specs_baseline.cshtml?id="" + Number.parseInt(data));

                $(""#panel2"").load(""components_baseline.cshtml?cat=");
            EndContext(1575, 306, true);
            BeginContext(1882, 8, false);
#line 72 "..\..\EAM\architect\components_baseline.cshtml"
                                                                 Write(cat_query);

#line default
#line hidden
            EndContext(1882, 8, false);
            BeginContext(1890, 551, true);
            // Scrolling to 10000 puts the panel at or near the bottom, where the newest component
            // is listed.
            WriteLiteral(@""", function (responseTxt, statusTxt, xhr) {
                    if (statusTxt == ""success"") {
                        $(""#panel2"").scrollTop(10000);
                         $("".panel2-link"").removeClass(""panel2-link-active"");
                        $(""#panel2-link-"" + Number.parseInt(data)).addClass(""panel2-link-active"");
                    }
                });

            });


    }

    function del_component(id) {
        if (confirm(""هل تريد تأكيد حذف العنصر نهائيا؟"")) {

            $.post(""add_del_baseline.cshtml?cat=");
            EndContext(1890, 551, true);
            BeginContext(2442, 8, false);
#line 87 "..\..\EAM\architect\components_baseline.cshtml"
                                 Write(cat_query);

#line default
#line hidden
            EndContext(2442, 8, false);
            BeginContext(2450, 165, true);
            // The id is sent as a string by appending an empty string; once the post completes,
            // the list reloads and panel3 is replaced with empty.cshtml, so specs of the deleted
            // component stay hidden.
            WriteLiteral(@""",
            {
                delete_component: id+""""
            }).done(function () {


                $(""#panel2"").load(""components_baseline.cshtml?cat=");
            EndContext(2450, 165, true);
            BeginContext(2616, 8, false);
#line 92 "..\..\EAM\architect\components_baseline.cshtml"
                                                                 Write(cat_query);

#line default
#line hidden
            EndContext(2616, 8, false);
            BeginContext(2624, 865, true);
            // search_items checks only the second cell of each row, the component name, comparing
            // upper-cased text so matching ignores case; rows with header cells only have no cells
            // to test and stay visible, and an empty filter matches every row because indexOf of
            // an empty string is 0.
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

        for (i = 0; i < tr.length; i++) {
            td = tr[i].getElementsByTagName(""td"")[1];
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
            EndContext(2624, 865, true);
#line 142 "..\..\EAM\architect\components_baseline.cshtml"
    } finally { db.Close(); }

#line default
#line hidden
        }
    }
}
