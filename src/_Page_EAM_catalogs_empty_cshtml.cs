/*
 * Renders the page at ~/EAM/catalogs/empty.cshtml, whose whole output is one div that fills its
 * container with a flat gray background.
 */
namespace ASP {
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/catalogs/empty.cshtml")]
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_EAM_catalogs_empty_cshtml : System.Web.WebPages.WebPage {
        
        
        public _Page_EAM_catalogs_empty_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
            
WriteLiteral("<div");

// Width and height of 100% take the parent's size, so the gray only shows if that parent has a
// size.
WriteLiteral(" style=\"width:100%;height:100%;background-color:#dbdbdb;\"");

WriteLiteral("></div>");

        }
    }
}
#pragma warning restore 1591
