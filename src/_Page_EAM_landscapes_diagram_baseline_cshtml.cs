#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.UI;
    using System.Web.WebPages;

    #line 1 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 3 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 4 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    using WebMatrix.Data;
    
    #line default
    #line hidden
    
    #line 6 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 8 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;
    
    #line 9 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    using System.Web.Configuration;
    
    #line default
    #line hidden
    
    #line 10 "..\..\EAM\landscapes\diagram_baseline.cshtml"
    
    #line default
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/landscapes/diagram_baseline.cshtml")]
    public class _Page_EAM_landscapes_diagram_baseline_cshtml : System.Web.WebPages.WebPage
    {

#line hidden
protected System.Web.HttpApplication ApplicationInstance 
{
get {
    return this.Context.ApplicationInstance;
}
}

private static string JsHtmlString(object value)
{
    return HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(value));
}

public override void Execute()
{

#line 12 "..\..\EAM\landscapes\diagram_baseline.cshtml"
var db = Database.Open("EA");
    var id = Request.QueryString["id"];
    var crec = db.QuerySingle("select * from EA_components where id=@0", id);
    var comp_rels_src = db.Query("select * from ea_components_relations where component1=@0 and status=1", id);
    var comp_rels_dest = db.Query("select * from ea_components_relations where component2=@0 and status=1", id);
    // List of required ids to be displayed in the visualization
    List<long> selected_ids = new List<long>();
    selected_ids.Add(long.Parse(id)); // the main child id
    // Loop in the source components relations
    foreach (var relation in comp_rels_src
    )
    {
        // Add the found ids to the list
        if (!selected_ids.Contains(relation.component2))
        {
            selected_ids.Add(relation.component2);
        }
    }
    // Loop in the destination components relations
    foreach (var relation in comp_rels_dest
    )
    {
        // Add the found ids to the list
        if (!selected_ids.Contains(relation.component1))
        {
            selected_ids.Add(relation.component1);
        }
    }

#line default
#line hidden
WriteLiteral("\r\n<div");

WriteLiteral(@" style=""width: 81vw; height: calc(100vh - 40px); direction: ltr;background-color:#fff; """);

WriteLiteral(" id=\"editor\"");

WriteLiteral(@"></div>

<script>
    var editor = new dhx.Diagram(""editor"", {
        scale: 1,
        autoplacement: {
            mode: ""direct"",
            graphPadding: 10,
           /* placeMode: ""radial""*/

        },

    });
    var EAComponentTemplate = ({ cat, text, color, link, corner }) => (`<a href=""#"" class=""diagram_link"" data=""${link}""><section class=""DItem"" style=""background-color:${color};border-radius:${corner}px;text-align:center;""><span style=""margin-right:30px;"">${text}</span><img style=""position:absolute;top:2px;right:2px;width:25px;height:25px;"" src=""/assets/icons/${cat}.svg"" /></section></a>`);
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

#line 92 "..\..\EAM\landscapes\diagram_baseline.cshtml"
                                 foreach (var selected_id in selected_ids)
                                 {
                                     var component_record = db.QuerySingle(@"select ea_components.name,ea_components.id,ea_categories.icon,ea_categories.bg_color,ea_categories.short_title,ea_categories.corner,ea_components.category_id from ea_components inner join ea_categories on ea_components.category_id=ea_categories.id where ea_components.id=@0 ", selected_id);

#line default
#line hidden
WriteLiteral("     ");
WriteLiteral("editor.data.add({ id: ");

Write(component_record.id);

WriteLiteral(", type: \"EAComponent\", text: \"");

WriteLiteral(JsHtmlString(component_record.name));

WriteLiteral("\", color: \"");

WriteLiteral(JsHtmlString(component_record.bg_color));

WriteLiteral("\", link: \"");

Write(component_record.id);

WriteLiteral("\", corner: \"");

WriteLiteral(JsHtmlString(component_record.corner));

WriteLiteral("\", cat: \"");

Write(component_record.category_id);

WriteLiteral("\" });");

WriteLiteral("\r\n");

#line 95 "..\..\EAM\landscapes\diagram_baseline.cshtml"
                                 }
                                 

#line default
#line hidden
WriteLiteral("\r\n");

#line 96 "..\..\EAM\landscapes\diagram_baseline.cshtml"
                                 foreach (var selected_id1 in selected_ids)
        {
            // loop in the source relations to build a visual relation
            foreach (var selected_id2 in selected_ids)
            {
                var relation = db.QuerySingle(@"select id,categories_relation_id from EA_components_relations where component1=@0 and component2=@1 and status=1", selected_id1, selected_id2);
                if (relation != null)
                {
                    var relation_title = db.QueryValue(@"select relation from ea_categories_relations where id=@0", relation.categories_relation_id);

#line default
#line hidden
WriteLiteral("                   ");
WriteLiteral("editor.data.add({ id: \"r");

Write(relation.id);

WriteLiteral("\", from: ");

Write(selected_id1);

WriteLiteral(", to: ");

Write(selected_id2);

WriteLiteral(", type: \"line\", title: { text: [{ text: \"");

WriteLiteral(JsHtmlString(relation_title));

WriteLiteral("\" }] } });");

WriteLiteral("\r\n");

#line 105 "..\..\EAM\landscapes\diagram_baseline.cshtml"
                }

            }
        }

#line default
#line hidden
WriteLiteral(@"

    editor.autoPlace({
        mode: ""direct"",
      /*  placeMode: ""radial""*/
    });
    editor.paint();

   
    $(document).ready(function () {
        $("".diagram_link"").click(function () {
            var i = $(this).attr('data');
          //  editor.data.parse(""[]"");
         //   editor.destructor();
            $(""#panel4"").load(""diagram_baseline.cshtml?id="" +i );
        });
    });

</script>
");

db.Close();

}
}
}
#pragma warning restore 1591
