/*
 * Runs ahead of the pages in its folder and sends visitors to ~/expired when lic.checklic() fails,
 * or to ~/login when the session holds no user.
 */
namespace ASP
{
    // ASP.NET Web Pages PageStart page
    public class _Page_EAM_landscapes__PageStart_cshtml : System.Web.WebPages.StartPage
    {
        // Constructor  
        public _Page_EAM_landscapes__PageStart_cshtml()
        {
        }

        // Property accessor  
        protected System.Web.HttpApplication ApplicationInstance
        {
            get { return this.Context.ApplicationInstance; }
        }

        public override void Execute()
        {
            // This single-argument Redirect ends the response, so the session check below runs
            // only when lic.checklic() returns true.
            if (!lic.checklic()) Response.Redirect("~/expired");
            if (Session["user"] == null) Response.Redirect("~/login");
        }
    }
}
