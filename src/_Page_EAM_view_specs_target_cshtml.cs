/*
 * Declares the page's WebPage base class and a shortcut to the request's HttpApplication; the page
 * body is written by Execute in the matching partial class.
 */
namespace ASP
{
    using System.Data.SqlClient;
    using System.Security.Cryptography.X509Certificates;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    
    public partial class _Page_EAM_view_specs_target_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_view_specs_target_cshtml()
        {
        }
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
    }
}
