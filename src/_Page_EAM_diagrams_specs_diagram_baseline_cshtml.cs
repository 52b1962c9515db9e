/*
 * Builds an HTML fragment for one diagram, chosen by the id query-string value. Execute opens the
 * "EA" database once and reads the diagram row. It then writes a dropdown of components that can
 * still be added, and a table with one row per baseline component. Each row has a delete button,
 * the component name and, for every category relation touching the diagram's category, a checkbox
 * for each active component relation. The closing script posts changes to
 * add_del_baseline_component.cshtml and add_del_baseline_relation.cshtml. It reloads #panel3 only
 * after component changes, not after relation changes.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using WebMatrix.Data;
    
    
    /// <summary>
    /// The current-state components of diagram ?id, loaded into #panel3: a list to add one, and for
    /// each component its relations, each with a box that draws it on the diagram.
    /// </summary>
#line hidden
    public class _Page_EAM_diagrams_specs_diagram_baseline_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_diagrams_specs_diagram_baseline_cshtml()
        {
        }
        /// <summary>
        /// Exposes the running HttpApplication from the current request context; nothing else in
        /// this page reads it.
        /// </summary>
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// Runs top to bottom: the database queries and the HTML writes are interleaved, so every
        /// query result is used at the point where its markup is emitted.
        /// </summary>
        public override void Execute()
        {
            
            #line 2 "EAM\diagrams\specs_diagram_baseline.cshtml"
  
    // The one connection stays open for all nested queries below and is closed in the finally at
    // the end, so it is released even if a query or write throws partway through.
    Database db = Database.Open("EA");
    try {

    // Kept as the raw string; it is passed as a query parameter to the database and, later,
    // encoded into the script. It is null when the query string has no id.
    var id = Request.QueryString["id"];


    // The diagram row supplies the category and the diagram id used by the component queries below.
    var diagram = db.QuerySingle("select * from EA_diagrams where id=@0", id);


            
            #line default
            #line hidden
// All markup from here on is written only after the diagram row has been read, since the option
// list needs its category_id and id.
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"description_panel\"");

WriteLiteral(" style=\"background-color:#fff;\"");

WriteLiteral(">\r\n    <table");

WriteLiteral(" class=\"component_properties\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <tr>\r\n            <td><label>العناصر الرئيسية</label></td>\r\n            <td>\r\n" +
"                <select");

WriteLiteral(" id=\"add_diagram_component\"");

WriteLiteral(" style=\"width:300px;\"");

WriteLiteral(">\r\n");


            
            #line 25 "EAM\diagrams\specs_diagram_baseline.cshtml"
                     // This offers only active components (status=1) of the diagram's category
                     // that are not already in this diagram's baseline. A component drops out of
                     // this list once added, and comes back after deletion. It filters by
                     // diagram.id, the id read from the database row, not the raw query string
                     // value.
                     foreach(var item in db.Query("select id,name from ea_components where status=1 and category_id=@0 and id not in (select component_id from ea_diagrams_components where diagram_id=@1 and baseline=1 )",diagram.category_id,diagram.id)){

            
            #line default
            #line hidden
WriteLiteral("                        <option");

// The option value is the component id, which add_component reads from the select and posts as
// "component"; the id is written as an encoded value, the quote marks around it as literal text.
WriteAttribute("value", Tuple.Create(" value=\"", 1067), Tuple.Create("\"", 1083)
            
            #line 26 "EAM\diagrams\specs_diagram_baseline.cshtml"
, Tuple.Create(Tuple.Create("", 1075), Tuple.Create<System.Object, System.Int32>(item.id
            
            #line default
            #line hidden
, 1075), false)
);

WriteLiteral(">");

            
            #line 26 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                              // Write HTML-encodes the component name, so names
                                              // containing markup show as text.
                                              Write(item.name);

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");


            
            #line 27 "EAM\diagrams\specs_diagram_baseline.cshtml"
                    }

            
            #line default
            #line hidden
// The button only calls add_component in the script below, which sends whichever option is
// selected.
WriteLiteral("                </select>\r\n                <button");

WriteLiteral(" onclick=\"add_component()\"");

WriteLiteral(">إضافة</button>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    <div");

// Horizontal scrolling is needed because each component row gets one extra cell per category
// relation on either side, so rows can grow wide.
WriteLiteral(" style=\"width:100%;overflow-x:scroll;\"");

WriteLiteral(">\r\n        <table");

WriteLiteral(" class=\"component_properties\"");

WriteLiteral(">\r\n");


            
            #line 34 "EAM\diagrams\specs_diagram_baseline.cshtml"
             // Filters by the raw query-string id, while the option list filters by diagram.id.
             // item.id is the ea_diagrams_components link row id and item.component_id is the
             // component's own id. For example, a link row 40 for component 7 gives
             // del_component(40) and add_relation(this,40,…), while the relation queries look up
             // component 7.
             foreach (var item in db.Query("select ea_components.name,ea_diagrams_components.id,ea_diagrams_components.component_id from ea_diagrams_components inner join ea_components on ea_diagrams_components.component_id = ea_components.id where ea_diagrams_components.diagram_id=@0 and baseline=1", id)){

            
            #line default
            #line hidden
WriteLiteral("                <tr>\r\n                    <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap; border-left: 1px solid #000;\"");

WriteLiteral("><button");

// Passes the link row id, not the component id, so deletion removes this baseline entry rather
// than the component itself.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1826), Tuple.Create("\"", 1864)
, Tuple.Create(Tuple.Create("", 1836), Tuple.Create("del_component(", 1836), true)
            
            #line 37 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                   , Tuple.Create(Tuple.Create("", 1850), Tuple.Create<System.Object, System.Int32>(item.id
            
            #line default
            #line hidden
, 1850), false)
, Tuple.Create(Tuple.Create("", 1863), Tuple.Create(")", 1863), true)
);

WriteLiteral("><i");

WriteLiteral(" class=\"las la-trash\"");

WriteLiteral("></i></button></td>\r\n                    <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap; border-left: 1px solid #000;backg" +
"round-color:#585a5d;color:#fff;\"");

WriteLiteral(">");

            
            #line 38 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                          // The component's name is HTML-encoded and shown in
                                                                                                          // the dark header cell that starts each row.
                                                                                                          Write(item.name);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n");


            
            #line 39 "EAM\diagrams\specs_diagram_baseline.cshtml"
                     // First pass: category relations where the diagram's category is on the
                     // category1 side. This query runs again for every component row, so 5
                     // components and 3 matching category relations mean 5 runs of it and 15
                     // cells.
                     foreach(var cat_rel in db.Query("select * from ea_categories_relations where category1=@0 ",diagram.category_id)){

            
            #line default
            #line hidden
WriteLiteral("                        <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap;border-left:1px solid #000;\"");

WriteLiteral(">\r\n                            <h4>");

            
            #line 42 "EAM\diagrams\specs_diagram_baseline.cshtml"
                           // The heading shows category1_title, the same side that matched the
                           // diagram's category.
                           Write(cat_rel.category1_title);

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                            <table>\r\n");


            
            #line 44 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                 // Lists active relations (status=1) under this category relation
                                 // where the current component is component1; the displayed name
                                 // comes from the component2 side through the join.
                                 foreach(var rel in db.Query("select ea_components_relations.id,component2,ea_components.name from ea_components_relations inner join ea_components on ea_components_relations.component2=ea_components.id where categories_relation_id=@0 and component1=@1  and ea_components_relations.status=1",cat_rel.id,item.component_id)){

                                     // One lookup per listed relation, keyed by the link row id
                                     // and the relation id; any matching row means the relation is
                                     // already drawn on this diagram.
                                     var relation_item =db.QuerySingle("select * from EA_diagrams_relations_baseline where diagram_component_id=@0 and components_relation_id=@1",item.id,rel.id);

            
            #line default
            #line hidden
WriteLiteral("                                    <tr><td><input");

WriteLiteral(" type=\"checkbox\"");

// The checkbox passes itself, so add_relation can read its state after the click, along with the
// link row id and the relation id.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3166), Tuple.Create("\"", 3218)
, Tuple.Create(Tuple.Create("", 3176), Tuple.Create("add_relation(this,", 3176), true)
            
            #line 45 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                                           , Tuple.Create(Tuple.Create("", 3194), Tuple.Create<System.Object, System.Int32>(item.id
            
            #line default
            #line hidden
, 3194), false)
, Tuple.Create(Tuple.Create("", 3207), Tuple.Create(",", 3207), true)
            
            #line 45 "EAM\diagrams\specs_diagram_baseline.cshtml"
     , Tuple.Create(Tuple.Create("", 3208), Tuple.Create<System.Object, System.Int32>(rel.id
            
            #line default
            #line hidden
, 3208), false)
, Tuple.Create(Tuple.Create("", 3217), Tuple.Create(")", 3217), true)
);

WriteLiteral(" ");

            
            #line 45 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                            // The checked attribute is written only when a
                                                                                                            // baseline relation row was found, so a fresh load
                                                                                                            // always mirrors the table.
                                                                                                            if(relation_item!=null){

            
            #line default
            #line hidden
WriteLiteral("checked");

WriteLiteral(" ");

            
            #line 45 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                                                       }

            
            #line default
            #line hidden
WriteLiteral(" /></td><td>");

            
            #line 46 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                            Write(rel.name);

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n");


            
            #line 47 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                            </table>\r\n                        </td>\r\n");


            
            #line 50 "EAM\diagrams\specs_diagram_baseline.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                    ");

            
            #line 51 "EAM\diagrams\specs_diagram_baseline.cshtml"
               // Second pass, the mirror of the first: category relations where the diagram's
               // category is on the category2 side. A category relation with the diagram's
               // category on both sides therefore gets a cell in each pass.
               foreach(var cat_rel in db.Query("select * from ea_categories_relations where category2=@0 ",diagram.category_id)){

            
            #line default
            #line hidden
WriteLiteral("                        <td");

WriteLiteral(" style=\"vertical-align: top; white-space: nowrap; border-left: 1px solid #000;\"");

WriteLiteral(">\r\n                            <h4>");

            
            #line 53 "EAM\diagrams\specs_diagram_baseline.cshtml"
                           // Uses category2_title here, matching the side that was filtered on.
                           Write(cat_rel.category2_title);

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                            <table>\r\n");


            
            #line 55 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                 // Here the current component must be component2, and the shown
                                 // name comes from component1, the other end of the relation.
                                 foreach(var rel in db.Query("select ea_components_relations.id,component1,ea_components.name from ea_components_relations inner join ea_components on ea_components_relations.component1=ea_components.id where categories_relation_id=@0 and component2=@1 and ea_components_relations.status=1",cat_rel.id,item.component_id)){

                                     // Same lookup as in the first pass, so a relation shows as
                                     // checked in whichever pass lists it.
                                     var relation_item =db.QuerySingle("select * from EA_diagrams_relations_baseline where diagram_component_id=@0 and components_relation_id=@1",item.id,rel.id);

            
            #line default
            #line hidden
WriteLiteral("                                    <tr><td><input");

WriteLiteral(" type=\"checkbox\"");

// Calls the same add_relation handler as the first pass, with the same argument order.
WriteAttribute("onclick", Tuple.Create("  onclick=\"", 4495), Tuple.Create("\"", 4548)
, Tuple.Create(Tuple.Create("", 4506), Tuple.Create("add_relation(this,", 4506), true)
            
            #line 56 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                                           , Tuple.Create(Tuple.Create("", 4524), Tuple.Create<System.Object, System.Int32>(item.id
            
            #line default
            #line hidden
, 4524), false)
, Tuple.Create(Tuple.Create("", 4537), Tuple.Create(",", 4537), true)
            
            #line 56 "EAM\diagrams\specs_diagram_baseline.cshtml"
     , Tuple.Create(Tuple.Create("", 4538), Tuple.Create<System.Object, System.Int32>(rel.id
            
            #line default
            #line hidden
, 4538), false)
, Tuple.Create(Tuple.Create("", 4547), Tuple.Create(")", 4547), true)
);

WriteLiteral(" ");

            
            #line 56 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                            // As in the first pass, a found row writes checked
                                                                                                            // and a missing one leaves the box clear.
                                                                                                            if(relation_item!=null){

            
            #line default
            #line hidden
WriteLiteral("checked");

WriteLiteral(" ");

            
            #line 56 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                                                                                       }

            
            #line default
            #line hidden
WriteLiteral(" /></td><td>");

            
            #line 57 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                            Write(rel.name);

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n");


            
            #line 58 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                            </table>\r\n                        </td>\r\n");


            
            #line 61 "EAM\diagrams\specs_diagram_baseline.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                </tr>\r\n");


            
            #line 63 "EAM\diagrams\specs_diagram_baseline.cshtml"
              }

            
            #line default
            #line hidden
// add_component posts the selected component id. When the post succeeds, it reloads #panel3, so
// the added component drops out of the dropdown and appears as a new row.
WriteLiteral(@"        </table>
    </div>
</div>
<script>
    function add_component() {
         $.post(""add_del_baseline_component.cshtml?id=");


            
            #line 68 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                               // The diagram id sits inside a quoted JavaScript
                                               // string, so JavaScriptStringEncode escapes quotes
                                               // and backslashes before Write outputs it.
                                               Write(System.Web.HttpUtility.JavaScriptStringEncode(id));

            
            #line default
            #line hidden
WriteLiteral(@""",
            {
                ""component"": document.getElementById(""add_diagram_component"").value
            }).done(function () {
                $(""#panel3"").load(""specs_diagram_baseline.cshtml?id=");


            
            #line 72 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                            Write(System.Web.HttpUtility.JavaScriptStringEncode(id));

            
            #line default
            #line hidden
// del_component asks for confirmation first; cancelling sends nothing. The link row id is sent as
// the delete_component field, turned into a string by i+"".
WriteLiteral(@""");
                });
    }
      function del_component(i) {
         if (confirm(""هل تريد تأكيد حذف العنصر نهائيا؟"")) {

             $.post(""add_del_baseline_component.cshtml?id=");


            
            #line 77 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                Write(System.Web.HttpUtility.JavaScriptStringEncode(id));

            
            #line default
            #line hidden
WriteLiteral(@""",
            {
                delete_component: i+""""
                }).done(function () {
                    $(""#panel3"").load(""specs_diagram_baseline.cshtml?id=");


            
            #line 81 "EAM\diagrams\specs_diagram_baseline.cshtml"
                                                                // After a delete succeeds, the panel is reloaded
                                                                // with the same diagram id, so the removed component
                                                                // returns to the dropdown.
                                                                Write(System.Web.HttpUtility.JavaScriptStringEncode(id));

            
            #line default
            #line hidden
// add_relation reads the checkbox after the click, so a box that became checked sends "add" and
// one that became clear sends "delete". Its id parameter is the link row id, not the diagram id.
// There is no done handler or reload here, so the box keeps its new state whatever the post
// returns, until the panel is next reloaded.
WriteLiteral(@""");

            });

        }
    }
    function add_relation(x,id,rel) {
        var action = """";
        if (x.checked == true) {
            action = ""add"";
        }
        else {
            action = ""delete"";
        }
       
         $.post(""add_del_baseline_relation.cshtml?id=""+id,
            {
                ""relation"": rel + """",
                action: action
            });
    }
</script>");

    } finally { db.Close(); }
        }
    }
}
#pragma warning restore 1591
