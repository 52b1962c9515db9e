/*
 * Renders one div with no server logic. Its inline style fills the whole area with a flat grey
 * (#dbdbdb) background.
 */
#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    public class _Page_EAM_architect_empty_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_architect_empty_cshtml()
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
            WriteLiteral(" style=\"width:100%;height:100%;background-color:#dbdbdb;\"></div>");
        }
    }
}
#pragma warning restore 1591
