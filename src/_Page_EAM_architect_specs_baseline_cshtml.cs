/*
 * Gives a partial Razor page class a property that returns the HttpApplication instance tied to
 * its current request context.
 */
using System.Web;

namespace ASP
{
    public partial class _Page_EAM_architect_specs_baseline_cshtml : System.Web.WebPages.WebPage
    {
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }

        public _Page_EAM_architect_specs_baseline_cshtml()
        {
        }
    }
}
