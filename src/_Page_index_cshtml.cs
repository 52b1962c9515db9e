/*
 * Sends every request for the site root to the landscapes index page.
 */
namespace ASP
{
    public class _Page_index_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_index_cshtml()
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
            // By default Redirect ends the response, so the literal written below is normally
            // never sent.
            this.Response.Redirect("~/EAM/landscapes/index");
            
            #line 1 "~/index.cshtml"



            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

        }
    }
}
