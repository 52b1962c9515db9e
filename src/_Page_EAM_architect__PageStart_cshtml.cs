/*
 * Runs ahead of each page in the architect folder and lets a request through only when two checks
 * pass. If lic.checklic() returns false the request is sent to ~/expired. If the session holds no
 * "user" it is sent to ~/login.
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
    
    public class _Page_EAM_architect__PageStart_cshtml : System.Web.WebPages.StartPage
    {
        public _Page_EAM_architect__PageStart_cshtml()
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
            
            #line 2 "C:\Apps\beltatia\ea\EAM\architect\_PageStart.cshtml"
// The licence check comes first, so an expired licence wins over a missing login.
// Response.Redirect with only a URL ends the response, so the session check below does not run
// after this redirect.
if (!lic.checklic())
{Response.Redirect("~/expired");}
            
            #line default
            #line hidden
            
            #line 3 "C:\Apps\beltatia\ea\EAM\architect\_PageStart.cshtml"
 // Only a null value counts as signed out. Any non-null "user" entry lets the page run.
 if (Session["user"] == null){Response.Redirect("~/login");}
            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
