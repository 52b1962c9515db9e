/*
 * Renders a page that draws the baseline of one diagram, whose id comes from the query string. It
 * gathers every component at either end of an active relation linked to the diagram's baseline
 * components. It then writes a script block that builds a dhx.Diagram in the browser, with one
 * shape per gathered component and one line per active relation found between them. Everything
 * runs in a single pass of Execute, which writes to the response in order and shares one database
 * connection opened at the start and closed at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.UI;
using System.Web.WebPages;
using System.Web.Security;
using System.Net.Mail;
using WebMatrix.Data;


    #line 1 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
using Microsoft.CSharp.RuntimeBinder;


    
    #line default
    #line hidden

namespace ASP
{
    public class _Page_EAM_diagrams_diagram_baseline_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_diagrams_diagram_baseline_cshtml()
        {
        }

        /// <summary>
        /// HTML-encodes and then JavaScript-string-encodes, so the value can sit inside a
        /// double-quoted script literal and null becomes an empty string; for example a name A&lt;B
        /// reaches the browser as the string A&amp;lt;B, which the shape template's markup then
        /// shows as A&lt;B.
        /// </summary>
        private void WriteJsString(object value)
        {
            WriteLiteral(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(value == null ? string.Empty : value.ToString())));
        }

        /// <summary>
        /// Exposes the HttpApplication of the current request's context.
        /// </summary>
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }

        public override void Execute()
        {

            #line 2 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
  
    // This one connection serves every query below, including those inside the output loops, so it
    // stays open until the end of Execute.
    var db = Database.Open("EA");
    
    // The raw id is only ever passed as a bound parameter (@0), never spliced into SQL text.
    var diagram_id = Request.QueryString["id"];
    var diagram = db.QuerySingle("select * from EA_diagrams where id=@0", diagram_id);
    
    

    // Holds distinct component ids in first-seen order; relations (1,2) and (2,3) give [1,2,3].
    List<long> component_ids = new List<long>();

    // Reads from the inside out: this diagram's components flagged baseline=1, then their baseline
    // relation rows, then those component relations with status=1. A component with no such
    // relation is never collected.
    var relations = db.Query("select component1,component2 from EA_components_relations where status=1 and id in (select components_relation_id from EA_diagrams_relations_baseline where diagram_component_id in (select id from EA_diagrams_components where diagram_id=@0 and baseline=1))", diagram_id);
    foreach (var relation in relations)
    {

        // The Contains checks keep an id that appears in several relations from being added twice.
        if (!component_ids.Contains(relation.component1))
        {
            component_ids.Add(relation.component1);

        }

        if (!component_ids.Contains(relation.component2)) {
            component_ids.Add(relation.component2);

        }
        
            
    }
    

#line default
#line hidden
            
            #line 57 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
// Writes the container the script below draws into; its element id must match the "editor" passed
// to dhx.Diagram.
WriteLiteral("\r\n<div");

#line default
#line hidden
WriteLiteral(" style=\"width: 70vw; height: calc(100vh - 40px); direction: ltr;background-color" +
":#fff; \"");

#line 57 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                                                                       WriteLiteral(" id=\"editor\"");

#line default
#line hidden
// Registers the custom EAComponent shape whose template uses text, color, corner (as a px radius)
// and cat (as the icon file name under /assets/icons). It then parses an empty array so the data
// starts empty before the per-item adds.
WriteLiteral(@"></div>

<script>
    var editor = new dhx.Diagram(""editor"", {
        scale: 0.9,
        autoplacement: {
            mode: ""direct"",
            graphPadding: 10,
           /* placeMode: ""radial""*/

        },

    });
    var EAComponentTemplate = ({ cat, text, color, icon, corner }) => (`<section class=""DItem"" style=""background-color:${color};border-radius:${corner}px;text-align:center;""><span style=""margin-right:30px;"">${text}</span><img style=""position:absolute;top:2px;right:2px;width:25px;height:25px;"" src=""/assets/icons/${cat}.svg"" /></section>`);
    editor.addShape(""EAComponent"", {
        template: EAComponentTemplate,
        defaults:
        {
            width: 180,
            height: 60,
            text: """"
        }
    });

    editor.data.parse(""[]"");

");

            
            #line 101 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
     foreach (var cid in component_ids)
    {
        // Runs one query per collected component to fetch its name and its category's icon, color,
        // corner and id.
        var component = db.QuerySingle("select ea_components.name,ea_components.id,ea_categories.icon,ea_categories.bg_color,ea_categories.short_title,ea_categories.corner,ea_components.category_id from ea_components inner join ea_categories on ea_components.category_id=ea_categories.id where ea_components.id=@0 ", cid);


#line default
#line hidden
WriteLiteral("     ");

WriteLiteral("editor.data.add({ id: ");

            
            #line 104 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
// The id is written unquoted so it matches the numeric from/to values written for lines.
Write(component.id);

#line default
#line hidden
WriteLiteral(", type: \"EAComponent\", text: \"");

            
            #line 104 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                        // Text fields go through WriteJsString because each
                                                                        // one lands inside a quoted script string.
                                                                        WriteJsString(component.name);

#line default
#line hidden
WriteLiteral("\", color: \"");

            
            #line 104 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                                                           WriteJsString(component.bg_color);

#line default
#line hidden
WriteLiteral("\", icon: \"");

            
            #line 104 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                                                                                           WriteJsString(component.icon);

#line default
#line hidden
WriteLiteral("\", corner: \"");

            
            #line 104 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                                                                                                                       WriteJsString(component.corner);

#line default
#line hidden
WriteLiteral("\", cat: \"");

            
            #line 104 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                                                                                                                                                           WriteJsString(component.category_id);

#line default
#line hidden
WriteLiteral("\" });");

WriteLiteral("\r\n");

            
            #line 105 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
           
    }

#line default
#line hidden
WriteLiteral("\r\n");

            
            #line 109 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
    // Tries every ordered pair, including a component with itself, so n components cost n²
    // queries. Direction is kept: component1 becomes from, and a relation stored both ways yields
    // two lines. Any active relation between two gathered components is drawn, not only those
    // reached through the baseline.
    foreach (var cid1 in component_ids)
    {
        foreach (var cid2 in component_ids)
        {
            // QuerySingle takes at most one row, so each ordered pair gets at most one line.
            var crel = db.QuerySingle("select id,categories_relation_id from EA_components_relations where component1=@0 and component2=@1 and status=1", cid1, cid2);

            if (crel != null)
            {

                // The relation's category supplies the line label; a null result becomes an empty
                // title through WriteJsString.
                var catRelation = db.QueryValue("select relation from ea_categories_relations where id=@0", crel.categories_relation_id);

#line default
#line hidden
WriteLiteral("                   ");

WriteLiteral("editor.data.add({ id: \"r");

            
            #line 118 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
// The line id is the relation row id behind an "r", so it never equals a component's shape id.
Write(crel.id);

#line default
#line hidden
WriteLiteral("\", from: ");

            
            #line 118 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                         Write(cid1);

#line default
#line hidden
WriteLiteral(", to: ");

            
            #line 118 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                  Write(cid2);

#line default
#line hidden
WriteLiteral(", type: \"line\", title: { text: [{ text: \"");

            
            #line 118 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
                                                                                            WriteJsString(catRelation);

#line default
#line hidden
WriteLiteral("\" }] } });");

WriteLiteral("\r\n");

            
            #line 119 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
            }

        }
    }




#line default
#line hidden
WriteLiteral("\r\n");

            
            #line 126 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
    // Auto-placement is emitted only when shapes exist; with none, the script just paints the
    // empty diagram.
    if (component_ids.Count > 0)
    {

#line default
#line hidden
WriteLiteral("                ");

WriteLiteral(@"

    editor.autoPlace({
        mode: ""direct"",
      
    });
    ");

WriteLiteral("\r\n");

            
            #line 134 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
}

#line default
#line hidden
// Painting comes after every add and the placement so the first render shows the final layout.
WriteLiteral(@"
   
    editor.paint();




</script>
");

            
            #line 145 "E:\visualstudio_projects\EAcollaborate\EAM\diagrams\diagram_baseline.cshtml"
 
    // Runs only after all output is written, since the loops above query the database while
    // writing.
    db.Close();

#line default
#line hidden
        }
    }
}
