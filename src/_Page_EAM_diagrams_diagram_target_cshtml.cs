/*
 * Builds an HTML page whose script draws a client-side diagram of the components linked to one
 * diagram. It opens the "EA" database and takes the diagram id from the query string. From that
 * diagram's components marked target=1 it gathers the distinct component ids on both ends of their
 * relations, skipping relations with target 6. It then emits one node per component and one line
 * per relation found between each ordered pair of those components. The connection is closed in
 * the finally block even if rendering throws.
 */
#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    public class _Page_EAM_diagrams_diagram_target_cshtml : System.Web.WebPages.WebPage
    {
#line hidden
        
        public _Page_EAM_diagrams_diagram_target_cshtml()
        {
        }
        
        /// <summary>
        /// HTML-encodes the value, then JavaScript-string-encodes it, so it can sit inside a quoted
        /// JS literal; null becomes an empty string through Convert.ToString. Returning an
        /// HtmlString stops Write from encoding it a second time.
        /// </summary>
        private static IHtmlString JsText(object value)
        {
            return new HtmlString(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(Convert.ToString(value))));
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
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
try {
        string diagram_id = Request.QueryString["id"];
        var diagram = db.QuerySingle("select * from EA_diagrams where id=@0",diagram_id);
        // The Contains checks keep ids unique in first-seen order; for example, relations (3,5)
        // and (5,7) give [3,5,7].
        List<long> component_ids = new List<long>();
        // The nested selects go from this diagram's target=1 diagram components, to their linked
        // relation ids, to the two component ids of each relation.
        foreach (var relation in db.Query("select component1,component2 from EA_components_relations where target!=6 and id in (select components_relation_id from EA_diagrams_relations_target where diagram_component_id in (select id from EA_diagrams_components where diagram_id=@0 and target=1))",diagram_id))
        {
            if(!component_ids.Contains(relation.component1))
            {
                component_ids.Add(relation.component1);
            }
            if (!component_ids.Contains(relation.component2))
            {
                component_ids.Add(relation.component2);
            }
        }

#line default
#line hidden
WriteLiteral("\r\n<div");

WriteAttribute("style", Tuple.Create(" style=\"", 814), Tuple.Create("\"", 902)
    , Tuple.Create(Tuple.Create("", 822), Tuple.Create<System.Object, System.Int32>("width: 70vw; height: calc(100vh - 40px); direction: ltr;background-color:#fff; ", 822), true)
);

// The id "editor" must match the element id that the script passes to the diagram constructor.
WriteAttribute("id", Tuple.Create(" id=\"", 904), Tuple.Create("\"", 916)
, Tuple.Create(Tuple.Create("", 910), Tuple.Create<System.Object, System.Int32>("editor", 910), true)
);

// Registers the "EAComponent" shape, whose template uses the color, corner radius in px, text and
// /assets/icons/{cat}.svg icon. The editor starts with empty data, so the later add calls build
// the whole diagram.
WriteLiteral("></div>\r\n\r\n<script>\r\n    var editor = new dhx.Diagram(\"editor\", {\r\n        scale: 0.9,\r\n        autoplacement: {\r\n            mode: \"direct\",\r\n            graphPadding: 10,\r\n           /* placeMode: \"radial\"*/\r\n\r\n        },\r\n\r\n    });\r\n    var EAComponentTemplate = ({ cat, text, color, icon, corner }) => (`<section class=\"DItem\" style=\"background-color:${color};border-radius:${corner}px;text-align:center;\"><span style=\"margin-right:30px;\">${text}</span><img style=\"position:absolute;top:2px;right:2px;width:25px;height:25px;\" src=\"/assets/icons/${cat}.svg\" /></section>`);\r\n    editor.addShape(\"EAComponent\", {\r\n        template: EAComponentTemplate,\r\n        defaults:\r\n        {\r\n            width: 180,\r\n            height: 60,\r\n            text: \"\"\r\n        }\r\n    });\r\n\r\n    editor.data.parse(\"[]\");\r\n\r\n");

    foreach (var cid in component_ids)
    {
        // The category id, not the icon column, is later written as cat, so it picks the icon
        // file.
        var comp=db.QuerySingle("select ea_components.name,ea_components.id,ea_categories.icon,ea_categories.bg_color,ea_categories.short_title,ea_categories.corner,ea_components.category_id from ea_components inner join ea_categories on ea_components.category_id=ea_categories.id where ea_components.id=@0 ", cid);

#line default
#line hidden
WriteLiteral("     ");

WriteLiteral("editor.data.add({ id: ");

// The id is written without quotes, as a numeric JS literal; every other field is a quoted string
// from JsText.
Write(comp.id);

#line default
#line hidden
WriteLiteral(", type: \"EAComponent\", text: \"");

                                Write(JsText(comp.name));

#line default
#line hidden
WriteLiteral("\", color: \"");

                                                                          Write(JsText(comp.bg_color));

#line default
#line hidden
WriteLiteral("\", icon: \"");

                                                                                                    Write(JsText(comp.icon));

#line default
#line hidden
WriteLiteral("\", corner: \"");

                                                                                                                        Write(JsText(comp.corner));

#line default
#line hidden
WriteLiteral("\", cat: \"");

                                                                                                                                                        Write(JsText(comp.category_id));

#line default
#line hidden
WriteLiteral("\" });");

WriteLiteral("\r\n");

    }

#line default
#line hidden
WriteLiteral("\r\n");

foreach (var cid1 in component_ids)
{
    foreach (var cid2 in component_ids)
    {
        // Every ordered pair is queried, a component with itself included, so n components cost n²
        // queries. A relation in each direction yields two separate lines.
        var crel = db.QuerySingle("select id,categories_relation_id from EA_components_relations where component1=@0 and component2=@1 and target!=6", cid1, cid2);
        if (crel != null)
        {
            var relation_title = db.QueryValue("select relation from ea_categories_relations where id=@0",crel.categories_relation_id);

#line default
#line hidden
WriteLiteral("                   ");

// The "r" prefix keeps line ids apart from numeric node ids; relation 12 becomes "r12", not 12.
WriteLiteral("editor.data.add({ id: \"r");

                                  Write(crel.id);

#line default
#line hidden
WriteLiteral("\", from: ");

                                        // from and to reuse ids from component_ids, which match
                                        // the node ids written above, so each line attaches to its
                                        // two nodes.
                                        Write(cid1);

#line default
#line hidden
WriteLiteral(", to: ");

                                                Write(cid2);

#line default
#line hidden
WriteLiteral(", type: \"line\", title: { text: [{ text: \"");

                                                                                           Write(JsText(relation_title));

#line default
#line hidden
WriteLiteral("\" }] } });");

WriteLiteral("\r\n");

        }
    }

}

#line default
#line hidden
WriteLiteral("\r\n");

// Automatic placement runs only when at least one component exists.
if (component_ids.Count > 0)
{

#line default
#line hidden
WriteLiteral("                ");

WriteLiteral("\r\n\r\n    editor.autoPlace({\r\n        mode: \"direct\",\r\n      \r\n    });\r\n    ");

WriteLiteral("\r\n");

}

#line default
#line hidden
// Painting comes after every add call, so the nodes and lines are drawn in one pass.
WriteLiteral("\r\n   \r\n    editor.paint();\r\n\r\n\r\n\r\n\r\n</script>\r\n");

  } finally { db.Close(); }

#line default
#line hidden
        }
    }
}
#pragma warning restore 1591
