namespace ASP {
    using System.Data.Common;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    
    public class _Page_EAM_diagrams_diagram_custom_edit_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_diagrams_diagram_custom_edit_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
    }
}
#pragma warning restore 1591
