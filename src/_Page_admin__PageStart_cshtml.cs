/*
 * Runs before each admin page: it redirects to the expired page when lic.checklic() returns false,
 * and otherwise to the login page when the session has no user.
 */
namespace ASP {
    public class _Page_admin__PageStart_cshtml : System.Web.WebPages.StartPage {
        public _Page_admin__PageStart_cshtml() {
        }
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return ((System.Web.HttpApplication)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {
            
            #line 2 "..\..\admin\_PageStart.cshtml"
  
    // The one-argument Response.Redirect ends the response, so the session check runs only after
    // this check passes.
    if (!lic.checklic()) {
    	Response.Redirect("~/expired");
    }


            
            #line default
            #line hidden
            
            #line 8 "..\..\admin\_PageStart.cshtml"
 // Any non-null "user" value counts as signed in.
 if (Session["user"] == null) {
    Response.Redirect("~/login"); 
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
