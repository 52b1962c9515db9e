#pragma warning disable 1591

namespace ASP
{
    using System.Dynamic;
    using System.Security.Authentication;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Web.WebPages.Instrumentation;
    using WebMatrix.Data;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/landscapes/empty.cshtml")]
    public class _Page_EAM_landscapes_empty_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_landscapes_empty_cshtml()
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
#pragma warning restore 1591
