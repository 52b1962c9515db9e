/*
 * Renders an HTML fragment for one diagram, chosen by the "id" query string. The fragment has a
 * dropdown of components that can still be added, then one row per component already attached with
 * target 1. Each row has a column of relation checkboxes for every category relation in which the
 * diagram's category sits on either side. A checkbox is pre-checked when a matching
 * EA_diagrams_relations_target row exists. The embedded script posts changes to
 * add_del_target_component.cshtml and add_del_target_relation.cshtml, and after component changes
 * it reloads #panel3 with this same page.
 */
namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    public class _Page_EAM_diagrams_specs_diagram_target_cshtml : System.Web.WebPages.WebPage {
        public _Page_EAM_diagrams_specs_diagram_target_cshtml() {
        }

        protected System.Web.HttpApplication ApplicationInstance {
            get => Context.ApplicationInstance;
        }
public override void Execute() {
// A single connection is opened here and shared by every query below, including the ones nested
// inside loops. The finally block closes it even if a query or a write throws partway through the
// output.
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
try {


// This is a raw string that may be null. It is used as the @0 parameter of the queries and is also
// written into the script URLs further down.
var diagram_id = Request.QueryString["id"];

// The category_id and id of this row drive the dropdown query and both category-relation loops.
var diagram=db.QuerySingle("select * from EA_diagrams where id=@0",diagram_id);
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"description_panel\"");

WriteLiteral(" style=\"background-color:#fff;\"");

WriteLiteral(">\r\n    <table");

WriteLiteral(" class=\"component_properties\"");

WriteLiteral(">\r\n        ");


WriteLiteral("\r\n        <tr>\r\n            <td><label>العناصر الرئيسية</label></td>\r\n            <td>\r\n                <select");

WriteLiteral(" id=\"add_diagram_component\"");

WriteLiteral(" style=\"width:300px;\"");

WriteLiteral(">\r\n");

 // This lists components of the diagram's category that are not yet attached with target 1. For
 // example, if component 5 already has an ea_diagrams_components row for this diagram with target
 // 1, it is left out. Components with target 6 are excluded as well.
 foreach (var item in db.Query("select id,name from ea_components where ea_components.target!=6 and category_id=@0 and id not in (select component_id from ea_diagrams_components where diagram_id=@1 and ea_diagrams_components.target=1 )",diagram.category_id,diagram.id)) {

WriteLiteral("                        <option");

// Each option's value is the component id, which add_component posts as "component".
WriteAttribute("value", Tuple.Create(" value=\"", 1103), Tuple.Create("\"", 1119)
, Tuple.Create(Tuple.Create("", 1111), Tuple.Create<System.Object, System.Int32>(item.id
, 1111), false)
);

WriteLiteral(">");

Write(item.name);

WriteLiteral("</option>\r\n");

 }

WriteLiteral("                </select>\r\n                <button");

WriteLiteral(" onclick=\"add_component()\"");

WriteLiteral(">إضافة</button>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    <div");

WriteLiteral(" style=\"width:100%;overflow-x:scroll;\"");

WriteLiteral(">\r\n        <table");

WriteLiteral(" class=\"component_properties\"");

WriteLiteral(">\r\n");

 // Each row is one ea_diagrams_components record. Here item.id is that record's id, not the component
 // id; item.component_id is the component id.
 foreach (var item in db.Query("select ea_components.name,ea_diagrams_components.id,ea_diagrams_components.component_id from ea_diagrams_components inner join ea_components on ea_diagrams_components.component_id = ea_components.id where ea_diagrams_components.diagram_id=@0 and ea_diagrams_components.target=1",diagram_id)) 
            {


WriteLiteral("                <tr>\r\n                    <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap; border-left: 1px solid #000;\"");

WriteLiteral("><button");

// The delete button passes the ea_diagrams_components row id, not the component id.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1883), Tuple.Create("\"", 1921)
, Tuple.Create(Tuple.Create("", 1893), Tuple.Create("del_component(", 1893), true)
, Tuple.Create(Tuple.Create("", 1907), Tuple.Create<System.Object, System.Int32>(item.id
, 1907), false)
, Tuple.Create(Tuple.Create("", 1920), Tuple.Create(")", 1920), true)
);

WriteLiteral("><i");

WriteLiteral(" class=\"las la-trash\"");

WriteLiteral("></i></button></td>\r\n                    <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap; border-left: 1px solid #000;back" +
"ground-color:#585a5d;color:#fff;\"");

WriteLiteral(">");

Write(item.name);

WriteLiteral("</td>\r\n");




                     // The first group of columns covers category relations where the diagram's
                     // category is category1. Each attached component gets one column per such
                     // relation, so every row has the same column count.
                     foreach (var cat_rel in db.Query("select * from ea_categories_relations where category1=@0 ",diagram.category_id)) 
                     {


WriteLiteral("                        <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap;border-left:1px solid #000;\"");

WriteLiteral(">\r\n                            <h4>");

Write(cat_rel.category1_title);

WriteLiteral("</h4>\r\n                            <table>\r\n");

 // This matches relations where the current component is component1 and lists the partner
 // component2 by name. rel.id is the ea_components_relations id.
 foreach (var rel in db.Query("select ea_components_relations.id,component2,ea_components.name from ea_components_relations inner join ea_components on ea_components_relations.component2=ea_components.id where categories_relation_id=@0 and component1=@1  and ea_components_relations.target!=6",cat_rel.id,item.component_id)) {

                                    // This query runs once per relation per attached component. A
                                    // non-null result means the relation is already selected for
                                    // this diagram component.
                                    var relation_item=db.QuerySingle("select * from EA_diagrams_relations_target where diagram_component_id=@0 and components_relation_id=@1",item.id,rel.id);

WriteLiteral("                                    <tr><td><input");

WriteLiteral(" type=\"checkbox\"");

// The handler receives the checkbox, the diagram-component row id and the component-relation id,
// in that order.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3187), Tuple.Create("\"", 3239)
, Tuple.Create(Tuple.Create("", 3197), Tuple.Create("add_relation(this,", 3197), true)
, Tuple.Create(Tuple.Create("", 3215), Tuple.Create<System.Object, System.Int32>(item.id
, 3215), false)
, Tuple.Create(Tuple.Create("", 3228), Tuple.Create(",", 3228), true)
, Tuple.Create(Tuple.Create("", 3229), Tuple.Create<System.Object, System.Int32>(rel.id
, 3229), false)
, Tuple.Create(Tuple.Create("", 3238), Tuple.Create(")", 3238), true)
);

WriteLiteral(" ");

 // The checked attribute is written only when the lookup found a row, so the box otherwise starts
 // unchecked.
 if (relation_item!=null) {

WriteLiteral(" ");

WriteLiteral(" checked");

WriteLiteral(" ");

 }

WriteLiteral(" /></td><td>");

Write(rel.name);

WriteLiteral("</td></tr>\r\n");

 }

WriteLiteral("                            </table>\r\n                        </td>\r\n");

 }

WriteLiteral("                    ");



 // This mirrors the loop above with the roles swapped. Here the diagram's category is category2,
 // the current component is component2, and the listed partner is component1.
 foreach (var cat_rel in db.Query("select * from ea_categories_relations where category2=@0 ",diagram.category_id)) {

WriteLiteral("                        <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap; border-left: 1px solid #000;\"");

WriteLiteral(">\r\n                            <h4>");

Write(cat_rel.category2_title);

WriteLiteral("</h4>\r\n                            <table>\r\n");

 foreach (var rel in db.Query("select ea_components_relations.id,component1,ea_components.name from ea_components_relations inner join ea_components on ea_components_relations.component1=ea_components.id where categories_relation_id=@0 and component2=@1 and ea_components_relations.target!=6",cat_rel.id,item.component_id)) {

  // The lookup uses the same two keys as in the first loop. A selection is therefore stored and
  // shown the same way whichever side of the relation the component is on.
  var relation_item=db.QuerySingle("select * from EA_diagrams_relations_target where diagram_component_id=@0 and components_relation_id=@1",item.id,rel.id);

WriteLiteral("                                    <tr><td><input");

WriteLiteral(" type=\"checkbox\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 4519), Tuple.Create("\"", 4571)
, Tuple.Create(Tuple.Create("", 4529), Tuple.Create("add_relation(this,", 4529), true)
, Tuple.Create(Tuple.Create("", 4547), Tuple.Create<System.Object, System.Int32>(item.id
, 4547), false)
, Tuple.Create(Tuple.Create("", 4560), Tuple.Create(",", 4560), true)
, Tuple.Create(Tuple.Create("", 4561), Tuple.Create<System.Object, System.Int32>(rel.id
, 4561), false)
, Tuple.Create(Tuple.Create("", 4570), Tuple.Create(")", 4570), true)
);

WriteLiteral(" ");

 if (relation_item!=null) {

WriteLiteral(" ");

WriteLiteral(" checked");

WriteLiteral(" ");

 }

WriteLiteral(" /></td><td>");

Write(rel.name);

WriteLiteral("</td></tr>\r\n");

 }

WriteLiteral("                            </table>\r\n                        </td>\r\n");

 }

WriteLiteral("                </tr>\r\n");

 }

// After the post completes, add_component reloads #panel3 with this page for the same diagram, so
// both the dropdown and the rows reflect the addition.
WriteLiteral("        </table>\r\n    </div>\r\n</div>\r\n<script>\r\n    function add_component() {\r\n         $.post(\"add" +
"_del_target_component.cshtml?id=");

Write(diagram_id);

WriteLiteral("\",\r\n            {\r\n                \"component\": document.getElementById(\"add_di" +
"agram_component\").value\r\n            }).done(function () {\r\n                $(\"#panel3\")" +
".load(\"specs_diagram_target.cshtml?id=");

Write(diagram_id);

// Deletion first asks for confirmation and then posts the row id as a string in delete_component,
// followed by the same reload.
WriteLiteral("\");\r\n                });\r\n    }\r\n      function del_component(i) {\r\n         if (" +
"confirm(\"هل تريد تأكيد حذف العنصر نهائيا؟\")) {\r\n\r\n             $.post(\"add_del_ta" +
"rget_component.cshtml?id=");

Write(diagram_id);

WriteLiteral("\",\r\n            {\r\n                delete_component: i+\"\"\r\n                }).do" +
"ne(function () {\r\n                    $(\"#panel3\").load(\"specs_diagram_target.cshtml?id" +
"=");

Write(diagram_id);

// add_relation picks "add" or "delete" from the checkbox state after the click. The
// diagram-component id goes in the query string and the relation id in the body. There is no
// reload, because the checkbox already shows the new state.
WriteLiteral("\");\r\n\r\n            });\r\n\r\n        }\r\n    }\r\n    function add_relation(x,id,re" +
"l) {\r\n        var action = \"\";\r\n        if (x.checked == true) {\r\n            acti" +
"on = \"add\";\r\n        }\r\n        else {\r\n            action = \"delete\";\r\n        }" +
"\r\n\r\n        $.post(\"add_del_target_relation.cshtml?id=\"+id,\r\n            {\r\n  " +
"              \"relation\": rel + \"\",\r\n                action: action\r\n            });" +
"\r\n    }\r\n</script>");

} finally { db.Close(); }
}
    }
}
