/*
 * Renders the component list for one category as an HTML fragment, along with the script that
 * drives it. Execute reads the category id from the "cat" query string and looks up that
 * category's title for the header row. It then lists the category's top-level components (parent
 * 0) by ascending id, with a running position number, a link that opens each component's specs,
 * and a delete button on some rows. The emitted script reloads "#panel2" and "#panel3" after adds
 * and deletes by calling add_del_target.cshtml, specs_target.cshtml and this page again with the
 * same cat value.
 */
namespace ASP {
    using System;
    
    #line 1 "components_target.cshtml"
    
    
    public class _Page_EAM_architect_components_target_cshtml : System.Web.WebPages.WebPage {
        public _Page_EAM_architect_components_target_cshtml() {
        }
        
        #line 94 "components_target.cshtml"
        /// <summary>
        /// Returns the application object of the current request's HttpContext, typed as
        /// HttpApplication.
        /// </summary>
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        
        #line 2 "components_target.cshtml"
        
        /// <summary>
        /// Writes the whole fragment in one pass over the single open database connection, in this
        /// order: header, search row, one row per component, then the script block.
        /// </summary>
        public override void Execute() {
            // The connection stays open for the whole render and is closed by the finally at the
            // end of Execute.
            WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
            try {
            
            // Stays null when the request has no "cat" parameter; every later use of it either
            // passes it as a query parameter or guards it with a null check before escaping.
            string cat = Request.QueryString["cat"];
            // The id goes in as the @0 parameter rather than being spliced into the SQL text.
            dynamic category = db.QuerySingle("select * from ea_categories where id=@0",cat);
            
            // Display counter for the first column. It is independent of database ids, so
            // components with ids 7, 12 and 15 show as 1, 2 and 3.
            var pos = 1; 
            
            WriteLiteral("\r\n\r\n<table");
            
            #line default
            #line hidden
            
            #line 14 "components_target.cshtml"
                       // The script's search_items and getSpecs functions look up this table by
                       // this id.
                       WriteLiteral(" id=\"items_table\"");
            
            #line default
            #line hidden
            
            #line 14 "components_target.cshtml"
                                                 WriteLiteral(">\r\n    <tr>\r\n\r\n        <th");
            
            #line default
            #line hidden
            WriteLiteral(" colspan=\"2\"");
            
            #line 19 "components_target.cshtml"
                    WriteLiteral(">");
            
            #line default
            #line hidden
            
            #line 19 "components_target.cshtml"
                                       // The null-conditional keeps a missing category from
                                       // throwing and leaves the header cell without a title.
                                       Write(category?.title);
            
            #line default
            #line hidden
            
            #line 19 "components_target.cshtml"
                                                      WriteLiteral(" <input");
            
            #line default
            #line hidden
            WriteLiteral(" type=\"text\"");
            
            #line 19 "components_target.cshtml"
                                                                        WriteLiteral(" style=\"width:200px;\"");
            
            #line default
            #line hidden
            
            #line 19 "components_target.cshtml"
                                                                                              // add_component reads the new component's name from
                                                                                              // this input by its id.
                                                                                              WriteLiteral(" id=\"target_component\"");
            
            #line default
            #line hidden
            
            #line 19 "components_target.cshtml"
                                                                                                                                            WriteLiteral(" placeholder=\"إضافة عنصر جديد ..\"");
            
            #line default
            #line hidden
            
            #line 19 "components_target.cshtml"
                                                                                                                                                                                  WriteLiteral(" /></th>\r\n        <th><button");
            
            #line default
            #line hidden
            
            #line 20 "components_target.cshtml"
                             // The button only calls the script function; the page itself sends no
                             // form.
                             WriteLiteral(" onclick=\"add_component()\"");
            
            #line default
            #line hidden
            
            #line 20 "components_target.cshtml"
                                                                       WriteLiteral("><i");
            
            #line default
            #line hidden
            
            #line 20 "components_target.cshtml"
                                                                                 WriteLiteral(" class=\"las la-plus\"");
            
            #line default
            #line hidden
            
            #line 20 "components_target.cshtml"
                                                                                                               WriteLiteral("></i></button></th>\r\n    </tr>\r\n    <tr>\r\n\r\n        <td");
            
            #line default
            #line hidden
            WriteLiteral(" colspan=\"3\"");
            
            #line 25 "components_target.cshtml"
                    WriteLiteral("><input");
            
            #line default
            #line hidden
            WriteLiteral(" type=\"text\"");
            
            #line 25 "components_target.cshtml"
                                   // search_items reads its filter text from this input by its id.
                                   WriteLiteral(" id=\"search_items\"");
            
            #line default
            #line hidden
            
            #line 25 "components_target.cshtml"
                                                              WriteLiteral(" onkeyup=\"search_items()\"");
            
            #line default
            #line hidden
            
            #line 25 "components_target.cshtml"
                                                                                             WriteLiteral(" placeholder=\"بحث سريع..\"");
            
            #line default
            #line hidden
            
            #line 25 "components_target.cshtml"
                                                                                                                        // The search row has a single cell spanning three
                                                                                                                        // columns, so it has no second td and the filter
                                                                                                                        // loop leaves it visible.
                                                                                                                        WriteLiteral(" /></td>\r\n\r\n    </tr>\r\n\r\n");
            
            #line default
            #line hidden
            
            #line 28 "components_target.cshtml"

   
            // Only rows with parent 0 in the requested category are listed. The ascending id order
            // places the newest component last, which the scroll after an add relies on.
            foreach (var row in db.Query("select * from EA_components where category_id=@0 and parent=0 order by id asc",cat)){


            
            #line default
            #line hidden
            
            #line 30 "components_target.cshtml"
                
                // Each component row has three cells: position, linked name, and an action cell.
                // search_items filters rows on the second of these.
                WriteLiteral("        <tr>\r\n            <td>");
            
            #line default
            #line hidden
            
            #line 32 "components_target.cshtml"
                                Write(pos);
            
            #line default
            #line hidden
            
            #line 32 "components_target.cshtml"
                                        WriteLiteral("</td>\r\n            <td><a");
            
            #line default
            #line hidden
            WriteLiteral(" href=\"#\"");
            
            #line 33 "components_target.cshtml"
                            // Builds an id of the form "panel2-link-" plus the row id, for example
                            // "panel2-link-12". getSpecs and the add callback use this id to mark
                            // the selected link.
                            WriteAttribute("id", Tuple.Create(" id=\"", 932), Tuple.Create("\"", 957), Tuple.Create(Tuple.Create("", 937), Tuple.Create("panel2-link-", 937), true), Tuple.Create(Tuple.Create("", 949), Tuple.Create<System.Object, System.Int32>(row.id, 949), false));
            
            #line default
            #line hidden
            WriteLiteral(" class=\"panel2-link\"");
            
            #line 33 "components_target.cshtml"
                                                                   // Clicking the name calls getSpecs with this row's
                                                                   // id, for example getSpecs(12).
                                                                   WriteAttribute("onclick", Tuple.Create(" onclick=\"", 978), Tuple.Create("\"", 1006), Tuple.Create(Tuple.Create("", 988), Tuple.Create("getSpecs(", 988), true), Tuple.Create(Tuple.Create("", 997), Tuple.Create<System.Object, System.Int32>(row.id, 997), false), Tuple.Create(Tuple.Create("", 1005), Tuple.Create(")", 1005), true));
            
            #line default
            #line hidden
            WriteLiteral(">");
            
            #line 33 "components_target.cshtml"
                                                                                                                                                                                 // Write HTML-encodes the name before it goes into
                                                                                                                                                                                 // the page.
                                                                                                                                                                                 Write(row.name);
            
            #line default
            #line hidden
            WriteLiteral("</a></td>\r\n            <td>\r\n");
            
            #line 35 "components_target.cshtml"
                
                 // Only rows whose target field equals 2 get a delete button; all other rows get
                 // an empty action cell.
                 if(row.target==2){
            
            #line default
            #line hidden
            
            #line 36 "components_target.cshtml"
                WriteLiteral("                    <button");
            
            #line default
            #line hidden
            
            #line 36 "components_target.cshtml"
                                      // Passes the row id to del_component so it is sent as
                                      // delete_component.
                                      WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1133), Tuple.Create("\"", 1166), Tuple.Create(Tuple.Create("", 1143), Tuple.Create("del_component(", 1143), true), Tuple.Create(Tuple.Create("", 1157), Tuple.Create<System.Object, System.Int32>(row.id, 1157), false), Tuple.Create(Tuple.Create("", 1165), Tuple.Create(")", 1165), true));
            
            #line default
            #line hidden
            
            #line 36 "components_target.cshtml"
                                                                                                                                     WriteLiteral("><i");
            
            #line default
            #line hidden
            
            #line 36 "components_target.cshtml"
                                                                                                                                               WriteLiteral(" class=\"las la-trash\"");
            
            #line default
            #line hidden
            
            #line 36 "components_target.cshtml"
                                                                                                                                                                              WriteLiteral("></i></button>\r\n");
            
            #line default
            #line hidden
            
            #line 37 "components_target.cshtml"
                }
             
                
            
            #line default
            #line hidden
            // Closes the action cell for both branches of the target check.
            WriteLiteral("                    \r\n            </td>\r\n        </tr>\r\n");
            
            #line 41 "components_target.cshtml"
               
                // Advances the displayed position once per listed row.
                pos++;
            }

            
            #line default
            #line hidden
            // getSpecs loads the component's specs into "#panel3" and scrolls that panel to the
            // top. It moves the active class to a single link by first clearing it from every
            // ".panel2-link" and then adding it to the one whose id matches.
            WriteLiteral("\r\n</table>\r\n\r\n<script>\r\n    function getSpecs(id) {\r\n\r\n\r\n        $(\"#panel3\").load(\"specs_target.cshtml?id=\" + id);\r\n        $(\".panel2-link\").removeClass(\"panel2-link-active\");\r\n        $(\"#panel2-link-\" + id).addClass(\"panel2-link-active\");\r\n        $(\"#panel3\").scrollTop(0);\r\n    }\r\n\r\n    function add_component() {\r\n\r\n        $.post(\"add_del_target.cshtml?cat=");
            
            #line default
            #line hidden
            
            #line 53 "components_target.cshtml"
                                           // Percent-encodes cat before placing it in the script's
                                           // URL, so a value such as "a b" becomes "a%20b"; the ??
                                           // "" avoids passing null to EscapeDataString when the
                                           // parameter is absent.
                                           Write(Uri.EscapeDataString(cat ?? ""));
            
            #line default
            #line hidden
            // The add request's response is parsed as the new component's id, which then selects
            // what "#panel3" loads. The list panel is reloaded with the same category so the new
            // row appears.
            WriteLiteral("\",\r\n            {\r\n                \"target_component\": document.getElementById(\"target_component\").value\r\n            }).done(function (data) {\r\n                $(\"#panel3\").load(\"specs_target.cshtml?id=\" + Number.parseInt(data));\r\n\r\n                $(\"#panel2\").load(\"components_target.cshtml?cat=");
            
            #line default
            #line hidden
            
            #line 58 "components_target.cshtml"
                                                                                                                                                                                   Write(Uri.EscapeDataString(cat ?? ""));
            
            #line default
            #line hidden
            // The highlight is applied inside the load callback because the reload replaces every
            // row, and an earlier highlight would be lost. The large scrollTop value moves to the
            // bottom, where the newest row sits under the ascending id order. The delete function
            // asks for confirmation first, so nothing is posted if the user cancels.
            WriteLiteral("\", function (responseTxt, statusTxt, xhr) {\r\n                    if (statusTxt == \"success\") {\r\n                        $(\"#panel2\").scrollTop(10000);\r\n                         $(\".panel2-link\").removeClass(\"panel2-link-active\");\r\n                        $(\"#panel2-link-\" + Number.parseInt(data)).addClass(\"panel2-link-active\");\r\n                    }\r\n                });\r\n\r\n            });\r\n\r\n\r\n    }\r\n\r\n    function del_component(id) {\r\n        if (confirm(\"هل تريد تأكيد حذف العنصر نهائيا؟\")) {\r\n\r\n            $.post(\"add_del_target.cshtml?cat=");
            
            #line default
            #line hidden
            
            #line 70 "components_target.cshtml"
                                           Write(Uri.EscapeDataString(cat ?? ""));
            
            #line default
            #line hidden
            // The id is sent as a string; after the post, the list is redrawn from the database.
            WriteLiteral("\",\r\n            {\r\n                delete_component: id+\"\"\r\n            }).done(function () {\r\n\r\n\r\n                $(\"#panel2\").load(\"components_target.cshtml?cat=");
            
            #line default
            #line hidden
            
            #line 75 "components_target.cshtml"
                                                                                                                                                                                   Write(Uri.EscapeDataString(cat ?? ""));
            
            #line default
            #line hidden
            // Clearing "#panel3" keeps a deleted component's specs off screen. search_items
            // upper-cases both the filter and each row's second cell and hides rows whose text
            // does not contain the filter. An empty filter matches every row because indexOf of ""
            // is 0. Rows with no second td, namely the header and search rows, are never hidden.
            WriteLiteral("\");\r\n                $(\"#panel3\").load(\"empty.cshtml\");\r\n\r\n            });\r\n\r\n        }\r\n    }\r\n\r\n\r\n    function search_items() {\r\n        // Declare variables\r\n        var input, filter, table, tr, td, i, txtValue;\r\n        input = document.getElementById(\"search_items\");\r\n        filter = input.value.toUpperCase();\r\n        table = document.getElementById(\"items_table\");\r\n        tr = table.getElementsByTagName(\"tr\");\r\n\r\n        for (i = 0; i < tr.length; i++) {\r\n            td = tr[i].getElementsByTagName(\"td\")[1];\r\n            if (td) {\r\n                txtValue = td.textContent || td.innerText;\r\n                if (txtValue.toUpperCase().indexOf(filter) > -1) {\r\n                    tr[i].style.display = \"\";\r\n                } else {\r\n                    tr[i].style.display = \"none\";\r\n                }\r\n            }\r\n        }\r\n    }\r\n\r\n</script>\r\n");
            
            #line default
            #line hidden
            
            #line 117 "components_target.cshtml"
// This runs when rendering finishes, with or without an exception.
} finally { db.Close(); }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
