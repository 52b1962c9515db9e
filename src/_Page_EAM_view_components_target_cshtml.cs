/*
 * Renders an HTML table listing the top-level components of one category, chosen by the "cat"
 * query-string value, plus the browser script that drives it. Each row is numbered, and its link
 * calls getSpecs, which loads the component's details into the #panel3 element and marks that link
 * as active. A search box above the rows hides those whose name does not contain the typed text.
 * The database connection opened at the start stays open while rows are written.
 */
namespace ASP {
    using System;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    
    public class _Page_EAM_view_components_target_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_view_components_target_cshtml() {
        }
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        public override void Execute() {
            // The "EA" connection opened here is used by both queries below and is closed only in
            // the finally block at the end.
            WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
            try {
            
            #line 2 "..\..\EAM\view\components_target.cshtml"
// The raw query-string value, which may be null, reaches SQL only as the @0 parameter, never by
// string concatenation.
var cat = Request.QueryString["cat"];
    
    #line default
    #line hidden
            
            #line 3 "..\..\EAM\view\components_target.cshtml"
            db.QuerySingle("select * from ea_categories where id=@0", cat);
            
            #line default
            #line hidden
            
            #line 3 "..\..\EAM\view\components_target.cshtml"
             
// Row counter shown in the first cell; it starts at 1 and does not depend on the component ids.
int index= 1;

    
    #line default
    #line hidden
WriteLiteral("\r\n\r\n<table");

WriteLiteral(" id=\"items_table\"");

WriteLiteral(">\r\n   \r\n    <tr>\r\n\r\n        <td");

WriteLiteral(" colspan=\"3\"");

WriteLiteral("><input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"search_items\"");

// Each keystroke reruns search_items from the script below, so filtering happens entirely in the
// browser without a new request.
WriteLiteral(" onkeyup=\"search_items()\"");

WriteLiteral(" placeholder=\"بحث سريع..\"");

WriteLiteral(" /></td>\r\n\r\n    </tr>\r\n\r\n");

            
            #line 11 "..\..\EAM\view\components_target.cshtml"
      
        // Only rows with parent=0 are listed, in ascending id order; if the category has none, the
        // table holds just the search row.
        foreach (var item in db.Query("select * from EA_components where category_id=@0 and parent=0 order by id asc", cat))
        {                                                   
    
    #line default
    #line hidden
WriteLiteral("        <tr>\r\n            <td>");

            
            #line 13 "..\..\EAM\view\components_target.cshtml"
           Write(index);
            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td><a");

WriteLiteral(" href=\"#\"");

// Builds the id from the component's id, e.g. 7 gives "panel2-link-7", which getSpecs selects to
// add the active class.
WriteAttribute("id", Tuple.Create(" id=\"", 681), Tuple.Create("\"", 706)
, Tuple.Create(Tuple.Create("", 686), Tuple.Create("panel2-link-", 686), true)
, Tuple.Create(Tuple.Create("", 698), Tuple.Create<System.Object, System.Int32>(item.id
, 698), false)
);

WriteLiteral(" class=\"panel2-link\"");

// For id 7 this writes onclick="getSpecs(7)", which loads specs_target.cshtml?id=7 into #panel3.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 727), Tuple.Create("\"", 755)
, Tuple.Create(Tuple.Create("", 737), Tuple.Create("getSpecs(", 737), true)
, Tuple.Create(Tuple.Create("", 746), Tuple.Create<System.Object, System.Int32>(item.id
, 746), false)
, Tuple.Create(Tuple.Create("", 754), Tuple.Create(")", 754), true));

WriteLiteral(">");

            
            #line 14 "..\..\EAM\view\components_target.cshtml"
                                                                                                                 Write(item.name);

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n            <td>\r\n             \r\n                    \r\n            </td>\r\n        </tr>\r\n");

            
            #line 19 "..\..\EAM\view\components_target.cshtml"
                         
            // Incremented after each row, so three components are numbered 1, 2 and 3 in id order.
            index++;
        }

    
    #line default
    #line hidden
// search_items compares only the second cell (the name link) case-insensitively; the search row
// has a single cell, so it has no second cell, is skipped and never hidden.
WriteLiteral("\r\n</table>\r\n\r\n<script>\r\n    function getSpecs(id) {\r\n\r\n\r\n        $(\"#panel3\").load(\"specs_target.cshtml?id=\" + id);\r\n        $(\".panel2-link\").removeClass(\"panel2-link-active\");\r\n        $(\"#panel2-link-\" + id).addClass(\"panel2-link-active\");\r\n        $(\"#panel3\").scrollTop(0);\r\n    }\r\n\r\n    \r\n   \r\n\r\n    function search_items() {\r\n        // Declare variables\r\n        var input, filter, table, tr, td, i, txtValue;\r\n        input = document.getElementById(\"search_items\");\r\n        filter = input.value.toUpperCase();\r\n        table = document.getElementById(\"items_table\");\r\n        tr = table.getElementsByTagName(\"tr\");\r\n\r\n        for (i = 0; i < tr.length; i++) {\r\n            td = tr[i].getElementsByTagName(\"td\")[1];\r\n            if (td) {\r\n                txtValue = td.textContent || td.innerText;\r\n                if (txtValue.toUpperCase().indexOf(filter) > -1) {\r\n                    tr[i].style.display = \"\";\r\n                } else {\r\n                    tr[i].style.display = \"none\";\r\n                }\r\n            }\r\n        }\r\n    }\r\n\r\n</script>\r\n");

            
            #line 54 "..\..\EAM\view\components_target.cshtml"
// The database opened at the start is closed here, after all output is written or on an error.
} finally { db.Close(); }

    
    #line default
    #line hidden
        }
    }
}
