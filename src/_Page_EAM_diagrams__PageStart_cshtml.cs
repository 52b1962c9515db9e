/*
 * Runs before the pages of this folder and stops a request that fails a check. It redirects to the
 * expired page when the check call returns false, and to the login page when no user is held in
 * session.
 */
namespace ASP {
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Microsoft.CSharp.RuntimeBinder;
    using WebMatrix.Data;
    
    
    public class _Page_EAM_diagrams__PageStart_cshtml : System.Web.WebPages.StartPage {
        
        public _Page_EAM_diagrams__PageStart_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
            if (!lic.checklic()) {
                Response.Redirect("~/expired");
            }
            // Response.Redirect(url) ends the response, so this check runs only when the first one
            // passed.
            if (Session["user"] == null) { 
                Response.Redirect("~/login");
            }
        }
    }
}
