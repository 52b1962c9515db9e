/*
 * Renders a diagram of one EA component and every component directly related to it, as a div plus
 * an inline script for a dhx.Diagram editor. Execute reads the component id from the query string
 * and collects the neighbours from both directions of ea_components_relations. It then writes one
 * shape per collected component and one line per relation found between any two of them. Database
 * text passes through JsText before it enters the script. Clicking a shape loads this same page
 * into #panel4 with the clicked id, so the user moves through the landscape one component at a
 * time.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    
    public class _Page_EAM_landscapes_diagram_target_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_landscapes_diagram_target_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// HTML-encodes the value, then escapes the result for a JavaScript string literal, because
        /// it is written inside double quotes in the script and later placed into HTML by the shape
        /// template; a null value becomes an empty string.
        /// </summary>
        private static string JsText(object value) {
            return HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(Convert.ToString(value)));
        }
        
        public override void Execute() {

	// The connection is closed in the finally block, so it is released even when a query or the id
	// parse throws.
	var db = Database.Open("EA");
	try {
var id=Request.QueryString["id"];
   

 var s = db.QuerySingle("select * from EA_components where id=@0",id);


    // Relations with target 6 are left out here, in the incoming query below and in the edge query
    // further down, so the drawn components and the drawn lines follow the same filter.
    var comp_rels_src = db.Query("select * from ea_components_relations where component1=@0 and target!=6",id);

    var comp_rels_dest = db.Query("select * from ea_components_relations where component2=@0 and target!=6",id);

    // Holds the centre component first, then each neighbour once in the order found; Contains
    // keeps duplicates out, so for id 5 with outgoing relations to 7 and 9 and an incoming one
    // from 9 the list is 5, 7, 9.
    List<long> linked = new List<long>();

    // long.Parse throws on a missing or non-numeric id, so no markup is written and the finally
    // block only closes the connection.
    linked.Add(long.Parse(id));


    foreach(var relation in comp_rels_src)
    {
        

        if(!linked.Contains(relation.component2))
        {
              linked.Add(relation.component2);
       }
    }


    foreach (var relation in comp_rels_dest)
    {
     
        if (!linked.Contains(relation.component1))
        {
              linked.Add(relation.component1);
       }
    }


            
WriteLiteral("\r\n<div");

WriteLiteral(" style=\"width: 81vw; height: calc(100vh - 40px); direction: ltr;background-color:#fff; " +
"\"");

WriteLiteral(" id=\"editor\"");

// Sets up the editor and registers the EAComponent shape, whose template turns each item into a
// link that carries the component id in its data attribute and uses the category id to pick the
// icon file under /assets/icons.
WriteLiteral("></div>\r\n\r\n<script>\r\n    var editor = new dhx.Diagram(\"editor\", {\r\n        scale: 1" +
",\r\n        autoplacement: {\r\n            mode: \"direct\",\r\n            graphPadding: 10" +
",\r\n           /* placeMode: \"radial\"*/\r\n\r\n        },\r\n\r\n    });\r\n    var EAComponentTemplat" +
"e = ({ cat, text, color, link, corner }) => (`<a href=\"#\" class=\"diagram_link\" data=\"${link}" +
"\"><section class=\"DItem\" style=\"background-color:${color};border-radius:${corner}px;text-alig" +
"n:center;\"><span style=\"margin-right:30px;\">${text}</span><img style=\"position:absolute;top:2px;" +
"right:2px;width:25px;height:25px;\" src=\"/assets/icons/${cat}.svg\" /></section></a>`);\r\n    edito" +
"r.addShape(\"EAComponent\", {\r\n        template: EAComponentTemplate,\r\n        defaults:\r\n      " +
"  {\r\n            width: 180,\r\n            height: 60,\r\n            text: \"\"\r\n        }\r\n " +
"   });\r\n\r\n    editor.data.parse(\"[]\");\r\n\r\n");



  // Each component is fetched with its category to supply color, corner and icon; the id is
  // written unquoted, so it reaches the script as a number.
  foreach(var cid in linked)
  {
      // The inner join drops components without a matching category, and component is then null,
      // so reading component.id throws.
      var component = db.QuerySingle("select ea_components.name,ea_components.id,ea_categories.icon,ea_categories.bg_color,ea_categories.short_title,ea_categories.corner,ea_components.category_id from ea_components inner join ea_categories on ea_components.category_id=ea_categories.id where ea_components.id=@0 ",cid);
        
WriteLiteral("     ");

WriteLiteral("editor.data.add({ id: ");

            
            #line 76 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                               Write(component.id);

            
            #line default
            #line hidden
WriteLiteral(", type: \"EAComponent\", text: \"");

            
            #line 76 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                                        WriteLiteral(JsText(component.name));

            
            #line default
            #line hidden
WriteLiteral("\", color: \"");

            
            #line 76 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                                                            WriteLiteral(JsText(component.bg_color));

            
            #line default
            #line hidden
WriteLiteral("\", link: \"");

            
            #line 76 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                                                                                  Write(component.id);

            
            #line default
            #line hidden
WriteLiteral("\", corner: \"");

            
            #line 76 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                                                                                                         WriteLiteral(JsText(component.corner));

            
            #line default
            #line hidden
WriteLiteral("\", cat: \"");

            
            #line 76 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                                                                                                                                     WriteLiteral(JsText(component.category_id));

            
            #line default
            #line hidden
WriteLiteral("\" });");

WriteLiteral("\r\n");

                                                                                                                                                                
  }
    
WriteLiteral("\r\n\r\n");



  // Every ordered pair is checked, including a component with itself and pairs of two neighbours,
  // so lines between neighbours are drawn too; with 4 linked components this runs 16 queries, plus
  // one title lookup per relation found.
  foreach (var cid1 in linked)
  {
      foreach (var cid2 in linked)
      {
          // QuerySingle yields one row, so if several relations join the same ordered pair only
          // one line is drawn for it.
          var crel = db.QuerySingle("select id,categories_relation_id from EA_components_relations where component1=@0 and component2=@1  and target!=6",cid1,cid2);

          if(crel!= null)
          {
              var relation_title = db.QueryValue("select relation from ea_categories_relations where id=@0", crel.categories_relation_id);


WriteLiteral("                   ");

// The r prefix keeps an edge id from matching a numeric component id in the same diagram.
WriteLiteral("editor.data.add({ id: \"r");

                    
                    #line 101 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                           Write(crel.id);

                    
                    #line default
                    #line hidden
WriteLiteral("\", from: ");

                    
                    #line 101 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                       Write(cid1);

                    
                    #line default
                    #line hidden
WriteLiteral(", to: ");

                    
                    #line 101 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                                 Write(cid2);

                    
                    #line default
                    #line hidden
WriteLiteral(", type: \"line\", title: { text: [{ text: \"");

                    
                    #line 101 "C:\xampp\htdocs\Views\EAM\landscapes\diagram_target.cshtml"
                                                                            WriteLiteral(JsText(relation_title));

                    
                    #line default
                    #line hidden
WriteLiteral("\" }] } });");

WriteLiteral("\r\n");

                                                                                
            }
      }

  }


// Layout and painting run only after all shapes and lines are added; the click handler then
// reloads this page for the clicked component's id into #panel4.
WriteLiteral("\r\n\r\n    editor.autoPlace({\r\n        mode: \"direct\",\r\n      /*  placeMode: \"radia" +
"l\"*/\r\n    });\r\n    editor.paint();\r\n\r\n   \r\n    $(document).ready(function () {\r\n      " +
"  $(\".diagram_link\").click(function () {\r\n            var i = $(this).attr(\'data\');\r\n         " +
" //  editor.data.parse(\"[]\");\r\n         //   editor.destructor();\r\n            $(\"#pane" +
"l4\").load(\"diagram_target.cshtml?id=\" +i );\r\n        });\r\n    });\r\n\r\n</script>\r\n");

} finally { db.Close(); }
         
        }
    }
}
