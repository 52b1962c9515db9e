namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 2 "~/eam/matrices/_PageStart.cshtml"
    using System.Web.Configuration;
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;
    
    #line 3 "~/eam/matrices/_PageStart.cshtml"
    
    #line default
    #line hidden
    using WebMatrix.Data;
    
    #line 4 "~/eam/matrices/_PageStart.cshtml"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 5 "~/eam/matrices/_PageStart.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/matrices/_PageStart.cshtml")]
    public class _Page_EAM_matrices__PageStart_cshtml : System.Web.WebPages.StartPage
    {
        public _Page_EAM_matrices__PageStart_cshtml()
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
            
            #line 1 "~/eam/matrices/_PageStart.cshtml"
   
    if (!lic.checklic())
        Response.Redirect("~/expired");
      
    if (Session["user"] == null)
        Response.Redirect("~/login");

#line default
#line hidden
            
        }
    }
}
