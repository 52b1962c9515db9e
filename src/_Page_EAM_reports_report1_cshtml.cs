/*
 * Lists categories from the "EA" database as an HTML table, newest update first. Execute opens the
 * connection, writes a heading, a rule and the table start, then emits one row per query result
 * before closing the table and the connection. Literal markup and per-row values go through
 * BeginContext/EndContext pairs that map each output span back to its offset and length in
 * report1.cshtml. The database must stay open through the whole loop, because rows are read while
 * the table is being written.
 */
namespace ASP
{
    using System.Linq;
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
    
    #line 3 "EAM\reports\report1.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "EAM\reports\report1.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "EAM\reports\report1.cshtml"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 6 "EAM\reports\report1.cshtml"
    using System.Data.SqlTypes;
    
    #line default
    #line hidden
    using WebMatrix.Data;
    
    public class _Page_EAM_reports_report1_cshtml : System.Web.WebPages.WebPage
    {
        
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        public override void Execute()
        {

                     // Opens the connection by its configured name "EA"; it is closed only at the
                     // end of Execute, after the table is complete.
                     var db = WebMatrix.Data.Database.Open("EA");

BeginContext("~/EAM/reports/report1.cshtml", 46, 5, true);

WriteLiteral("\r\n<h1");

EndContext("~/EAM/reports/report1.cshtml", 46, 5, true);

BeginContext("~/EAM/reports/report1.cshtml", 51, 20, true);

WriteLiteral(" style=\"width:100%;\"");

EndContext("~/EAM/reports/report1.cshtml", 51, 20, true);

BeginContext("~/EAM/reports/report1.cshtml", 71, 61, true);

WriteLiteral(">التحديثات على مستودع البنية المؤسسية</h1>\r\n<hr />\r\n<table>\r\n");

EndContext("~/EAM/reports/report1.cshtml", 71, 61, true);

// Each row is dynamic, so title and last_update are resolved by column name at run time; an empty
// result leaves a table with no rows.
foreach (var row in db.Query("select title,last_update from EA_categories order by last_update desc")) {

BeginContext("~/EAM/reports/report1.cshtml", 246, 29, true);

WriteLiteral("        <tr>\r\n            <td");

EndContext("~/EAM/reports/report1.cshtml", 246, 29, true);

BeginContext("~/EAM/reports/report1.cshtml", 275, 25, true);

WriteLiteral(" style=\"max-width:500px;\"");

EndContext("~/EAM/reports/report1.cshtml", 275, 25, true);

BeginContext("~/EAM/reports/report1.cshtml", 300, 3, true);

WriteLiteral(">\r\n");

EndContext("~/EAM/reports/report1.cshtml", 300, 3, true);

BeginContext("~/EAM/reports/report1.cshtml", 303, 16, true);

WriteLiteral("                ");

EndContext("~/EAM/reports/report1.cshtml", 303, 16, true);

// The false flag marks this span as a code expression rather than literal markup.
BeginContext("~/EAM/reports/report1.cshtml", 320, 7, false);

// Write HTML-encodes the value, so text stored in the title column cannot add markup to the page.
Write(row.title);

EndContext("~/EAM/reports/report1.cshtml", 320, 7, false);

BeginContext("~/EAM/reports/report1.cshtml", 327, 39, true);

WriteLiteral("\r\n            </td>\r\n            <td>\r\n");

EndContext("~/EAM/reports/report1.cshtml", 327, 39, true);

BeginContext("~/EAM/reports/report1.cshtml", 366, 16, true);

WriteLiteral("                ");

EndContext("~/EAM/reports/report1.cshtml", 366, 16, true);

BeginContext("~/EAM/reports/report1.cshtml", 383, 13, false);

// Writes the value exactly as Write renders it, without any explicit date format.
Write(row.last_update);

EndContext("~/EAM/reports/report1.cshtml", 383, 13, false);

BeginContext("~/EAM/reports/report1.cshtml", 396, 36, true);

WriteLiteral("\r\n            </td>\r\n        </tr>\r\n");

EndContext("~/EAM/reports/report1.cshtml", 396, 36, true);

}

// Offset 439 skips the loop's closing brace in the source, which produces no output.
BeginContext("~/EAM/reports/report1.cshtml", 439, 10, true);

WriteLiteral("</table>\r\n");

EndContext("~/EAM/reports/report1.cshtml", 439, 10, true);

                    // Runs only after the whole table has been written; an exception thrown
                    // earlier in Execute skips this call.
                    db.Close();

        }
    }
}
#pragma warning restore 1591
