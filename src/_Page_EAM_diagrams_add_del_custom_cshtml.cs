/*
 * Creates or deletes a custom diagram from a posted form and writes the new row's id as the
 * response. The query-string value cat is both the stored group id and the index into a table of
 * starting diagram data, so each new diagram starts with content chosen by its group. A delete
 * removes only the custom diagram row.
 */
namespace ASP {
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Microsoft.CSharp.RuntimeBinder;
    using WebMatrix.Data;
    
    
    public class _Page_EAM_diagrams_add_del_custom_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_diagrams_add_del_custom_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
            WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
            // Stays 0 when nothing was inserted, as on a delete-only post or a GET request.
            int id = 0;
            if (IsPost) {
                if (!Request.Form["diagram"].IsEmpty()) {
                    // Entries are indexed by group id: index 1 is an empty JSON array, index 2
                    // holds one card node and index 3 holds one topic node.
                    string[] default_data = new string[] {
                            "",
                            "[]",
                            "[{\"id\":\"u1\",\"x\":0,\"y\":0,\"text\":\"main\",\"type\":\"card\",\"width\":140,\"height\":90,\"headerColor\":\"#FF9800\",\"fixed\":false,\"editable\":true,\"stroke\":\"#FF9800\"}]",
                            "[{\"id\":\"u1\",\"x\":0,\"y\":0,\"text\":\"main\",\"type\":\"topic\",\"lineHeight\":14,\"fontSize\":14,\"fill\":\"#fff\",\"fontColor\":\"rgba(0,0,0,0.70)\",\"textAlign\":\"center\",\"fontStyle\":\"normal\",\"textVerticalAlign\":\"center\",\"strokeWidth\":1,\"stroke\":\"#FF9800\",\"height\":30,\"width\":140,\"fixed\":false,\"editable\":true,\"headerColor\":\"#FF9800\"}]"};
                    // int.Parse throws on a missing or non-numeric cat, and a value outside 0 to 3
                    // throws an index error, so in both cases no row is inserted.
                    db.Execute("insert into EA_diagrams_custom (title,group_id,diagram_data) values (@0,@1,@2)", Request.Form["diagram"], Request.QueryString["cat"], default_data[int.Parse(Request.QueryString["cat"])]);
                    id = int.Parse(db.GetLastInsertId().ToString());
                }
                if (!Request.Form["delete_diagram"].IsEmpty()) {
                    db.Execute("delete from EA_diagrams_custom where id=@0", Request.Form["delete_diagram"]);
                }
                db.Close();
            }
            
            #line 27 "..\..\EAM\diagrams\add_del_custom.cshtml"
Write(id);

            
            #line default
            #line hidden
            WriteLiteral("\r\n");

        }
    }
}
