/*
 * Renders a single static gray div that fills its container, with no data access. Execute writes
 * the markup as three literal pieces in order, and each piece is wrapped in a
 * BeginContext/EndContext pair carrying the source path, start offset and length of that span in
 * empty.cshtml. The offsets chain end to end (0+4=4, 4+57=61), so the three spans cover characters
 * 0 to 68 of the source.
 */
namespace ASP
{
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Authentication;
    using System.Security.Authentication.ExtendedProtection;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Helpers;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Web.WebSockets;
    
    #line 3 "EAM\reports\empty.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "EAM\reports\empty.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "EAM\reports\empty.cshtml"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 6 "EAM\reports\empty.cshtml"
    using System.Data.SqlTypes;
    
    #line default
    #line hidden
    using WebMatrix.Data;
    
    public class _Page_EAM_reports_empty_cshtml : System.Web.WebPages.WebPage
    {
        
        /// <summary>
        /// Exposes the running HttpApplication by reading it from the current request context.
        /// </summary>
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        public override void Execute()
        {

// The final true marks the span as literal markup; every EndContext repeats the arguments of its
// BeginContext so the pair closes the same span.
BeginContext("~/EAM/reports/empty.cshtml", 0, 4, true);

WriteLiteral("<div");

EndContext("~/EAM/reports/empty.cshtml", 0, 4, true);

BeginContext("~/EAM/reports/empty.cshtml", 4, 57, true);

WriteLiteral(" style=\"width:100%;height:100%;background-color:#dbdbdb;\"");

EndContext("~/EAM/reports/empty.cshtml", 4, 57, true);

BeginContext("~/EAM/reports/empty.cshtml", 61, 7, true);

WriteLiteral("></div>");

EndContext("~/EAM/reports/empty.cshtml", 61, 7, true);

        }
    }
}
#pragma warning restore 1591
