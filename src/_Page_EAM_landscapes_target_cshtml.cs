/*
 * Renders an HTML fragment listing the components of one category from the "EA" database, chosen
 * by the "cat" query-string value. Each component becomes a clickable tile styled with its
 * category's colour, corner radius and icon. Clicking a tile calls a page script that loads that
 * component's diagram into the "panel4" element. The connection opened at the start is closed in a
 * finally block, even if a query or write throws.
 */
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
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_EAM_landscapes_target_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_landscapes_target_cshtml()
        {
        }
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        public override void Execute()
        {
    var db = Database.Open("EA");
    try {
    var cat = Request.QueryString["cat"];
    // QuerySingle yields null when no category matches (or "cat" is absent), and the title below
    // is then empty.
    var category = db.QuerySingle("select * from ea_categories where id=@0", cat);
    // Uses the same "cat" value as the category lookup. Rows with target 6 are excluded, and rows
    // with a null target are excluded too, since the SQL comparison is not true for null.
    var components=db.Query("select id,name,status,target from EA_components  where category_id=@0 and target!=6 ", cat);

WriteLiteral("\r\n<h1>");

 Write(category?.title);

WriteLiteral("</h1>\r\n\r\n<div");

WriteLiteral(" style=\"display:block;clear:both;\"");

WriteLiteral(">\r\n");

     // Writes one tile per returned row; with no rows, only the empty container div is written.
     foreach (var component in components)
{

WriteLiteral("        <a");

WriteLiteral(" href=\"#\"");

// Produces onclick="getDiagram(5)" for component id 5; the literal parts are flagged true and the
// id value is flagged false.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 449), Tuple.Create("\"", 479)
         , Tuple.Create(Tuple.Create("", 459), Tuple.Create("getDiagram(", 459), true)
         , Tuple.Create(Tuple.Create("", 470), Tuple.Create<System.Object, System.Int32>(component.id, 470), false)
         , Tuple.Create(Tuple.Create("", 478), Tuple.Create(")", 478), true)
);

WriteLiteral("> <div");

WriteLiteral(" class=\"DItem DItem2\"");

// With bg_color "#fff" and corner 4, this yields style="background-color:#fff;border-radius:4px;".
WriteAttribute("style", Tuple.Create(" style=\"", 507), Tuple.Create("\"", 586)
         , Tuple.Create(Tuple.Create("", 515), Tuple.Create("background-color:", 515), true)
         , Tuple.Create(Tuple.Create("", 532), Tuple.Create<System.Object, System.Int32>(category.bg_color, 532), false)
         , Tuple.Create(Tuple.Create("", 550), Tuple.Create(";border-radius:", 550), true)
         , Tuple.Create(Tuple.Create("", 565), Tuple.Create<System.Object, System.Int32>(category.corner, 565), false)
         , Tuple.Create(Tuple.Create("", 583), Tuple.Create("px;", 583), true)
);

WriteLiteral("><span");

WriteLiteral(" style=\"margin-right:30px;\"");

WriteLiteral(">");

                                                                                                                 Write(component.name);

WriteLiteral("</span><img");

WriteLiteral(" style=\"position:absolute;top:2px;right:2px;width:25px;height:25px;\"");

// Category id 3 gives the icon path /assets/icons/3.svg.
WriteAttribute("src", Tuple.Create(" src=\"", 710), Tuple.Create("\"", 748)
         , Tuple.Create(Tuple.Create("", 716), Tuple.Create("/assets/icons/", 716), true)
         , Tuple.Create(Tuple.Create("", 730), Tuple.Create<System.Object, System.Int32>(category.id, 730), false)
         , Tuple.Create(Tuple.Create("", 744), Tuple.Create(".svg", 744), true)
);

WriteLiteral(" /></div></a>\r\n");

}

// Written once after the loop. getDiagram uses jQuery's load to replace the contents of #panel4
// with diagram_target.cshtml for the clicked id.
WriteLiteral("</div>\r\n<script>\r\n    function getDiagram(id) {\r\n        $(\"#panel4\").load(\"diagram_targ" +
"et.cshtml?id=\" + id);\r\n\r\n    }\r\n</script>\r\n");

            } finally { db.Close(); }
        }
    }
}
