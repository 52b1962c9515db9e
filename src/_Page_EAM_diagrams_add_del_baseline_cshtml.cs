/*
 * Handles a posted form that either creates a diagram or deletes one with all its dependent rows,
 * then writes the new diagram's id as the response body. A new row takes its title from the form
 * and its category from the query string, with baseline and target both set to 1. A delete removes
 * the diagram row, the baseline and target relations of its components, and then the components
 * themselves.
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
    
    
    public class _Page_EAM_diagrams_add_del_baseline_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_diagrams_add_del_baseline_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
            WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
            // Stays 0 unless an insert ran, so a delete-only post or a GET request answers 0.
            int id = 0;
            if (IsPost) {
                if (!Request.Form["diagram"].IsEmpty()) {
                    db.Execute("insert into EA_diagrams (title,category_id,baseline,target) values (@0,@1,1,1)", Request.Form["diagram"], Request.QueryString["cat"]);
                    id = int.Parse(db.GetLastInsertId().ToString());
                }
                if (!Request.Form["delete_diagram"].IsEmpty()) {
                    db.Execute("delete from EA_diagrams where id=@0", Request.Form["delete_diagram"]);
                    // The relation deletes find components by diagram id, so they must run before
                    // the component rows are removed.
                    db.Execute("delete from EA_diagrams_relations_baseline where diagram_component_id in(select id from EA_diagrams_components where diagram_id=@0)", Request.Form["delete_diagram"]);
                    db.Execute("delete from EA_diagrams_relations_target where diagram_component_id in(select id from EA_diagrams_components where diagram_id=@0)", Request.Form["delete_diagram"]);
                    db.Execute("delete from EA_diagrams_components where diagram_id=@0", Request.Form["delete_diagram"]);
                }
                db.Close();
            }
            
            #line 21 "..\..\EAM\diagrams\add_del_baseline.cshtml"
Write(id);

            
            #line default
            #line hidden
            WriteLiteral("\r\n");

        }
    }
}
