namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "~/EAM/matrices/empty.cshtml"
    using System.Web.Configuration;
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;
    
    #line 2 "~/EAM/matrices/empty.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/matrices/empty.cshtml")]
    public class _Page_EAM_matrices_empty_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_matrices_empty_cshtml()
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
WriteLiteral("<div");

WriteLiteral(" style=\"width:100%;height:100%;background-color:#dbdbdb;\"");

WriteLiteral("></div>");

        }
    }
}
