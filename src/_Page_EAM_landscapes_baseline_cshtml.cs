#pragma warning disable 1591

namespace ASP
{
    #line hidden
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "5.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/landscapes/baseline.cshtml")]
    public class _Page_EAM_landscapes_baseline_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_landscapes_baseline_cshtml()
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
  
    var db=Database.Open("EA");
    try {
    var cat = Request.QueryString["cat"];
    var category= db.QuerySingle("select * from ea_categories where id=@0", cat);
                var rows = db.Query("select id,name,status,target from EA_components  where category_id=@0 and status=1 ", cat);

            
            #line default
            #line hidden
WriteLiteral("\r\n<h1>");

            
            #line 10 "~/EAM/landscapes/baseline.cshtml"
Write(category?.title);

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n\r\n<div");

WriteLiteral(" style=\"display:block;clear:both;\"");

WriteLiteral(">\r\n");


            
            #line 12 "~/EAM/landscapes/baseline.cshtml"
     foreach (var row in rows) {

            
            #line default
            #line hidden
WriteLiteral("        <a");

WriteLiteral(" href=\"#\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 448), Tuple.Create("\"", 478)
            
            #line 13 "~/EAM/landscapes/baseline.cshtml"
, Tuple.Create(Tuple.Create("", 458), Tuple.Create("getDiagram(", 458), true)
            
            #line 13 "~/EAM/landscapes/baseline.cshtml"
                        ,Tuple.Create(Tuple.Create("", 469), Tuple.Create<System.Object, System.Int32>(row.id
            
            #line default
            #line hidden
, 469), false)
, Tuple.Create(Tuple.Create("", 477), Tuple.Create(")", 477), true));

WriteLiteral("> <div");

WriteLiteral(" class=\"DItem DItem2\"");

WriteAttribute("style", Tuple.Create(" style=\"", 506), Tuple.Create("\"", 585)
, Tuple.Create(Tuple.Create("", 514), Tuple.Create("background-color:", 514), true)
            
            #line 13 "~/EAM/landscapes/baseline.cshtml"
                                                                   , Tuple.Create(Tuple.Create("", 531), Tuple.Create<System.Object, System.Int32>(category.bg_color
            
            #line default
            #line hidden
, 531), false)
, Tuple.Create(Tuple.Create("", 549), Tuple.Create(";border-radius:", 549), true)
            
            #line 13 "~/EAM/landscapes/baseline.cshtml"
                                                                                                             , Tuple.Create(Tuple.Create("", 564), Tuple.Create<System.Object, System.Int32>(category.corner
            
            #line default
            #line hidden
, 564), false)
, Tuple.Create(Tuple.Create("", 582), Tuple.Create("px;", 582), true));

WriteLiteral("><span");

WriteLiteral(" style=\"margin-right:30px;\"");

WriteLiteral(">");

            
            #line 13 "~/EAM/landscapes/baseline.cshtml"
                                                                                            Write(row.name);

            
            #line default
            #line hidden
WriteLiteral("</span><img");

WriteLiteral(" style=\"position:absolute;top:2px;right:2px;width:25px;height:25px;\"");

WriteAttribute("src", Tuple.Create(" src=\"", 709), Tuple.Create("\"", 747)
, Tuple.Create(Tuple.Create("", 715), Tuple.Create("/assets/icons/", 715), true)
            
            #line 13 "~/EAM/landscapes/baseline.cshtml"
                                                                                                                    , Tuple.Create(Tuple.Create("", 729), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 729), false)
, Tuple.Create(Tuple.Create("", 743), Tuple.Create(".svg", 743), true));

WriteLiteral(" /></div></a>\r\n");


            
            #line 14 "~/EAM/landscapes/baseline.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n<script>\r\n    function getDiagram(id) {\r\n        $(\"#panel4\").load(\"diag" +
"ram_baseline.cshtml?id=\" + id);\r\n       \r\n    }\r\n</script>\r\n");

    } finally { db.Close(); }

        }
    }
}
#pragma warning restore 1591
