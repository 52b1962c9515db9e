/*
 * Handles a post for the diagram named by the query-string id, adding a component to the diagram's
 * target view or taking one out. Adding works by component id: if the diagram already links that
 * component, the row's target flag is set, otherwise a target-only row is inserted. Removing works
 * by link-row id: a row that is not in the baseline is deleted, a baseline row only has its target
 * flag cleared, and in both cases its target relations are deleted. One post may carry both
 * fields, and the add runs first.
 */
namespace ASP {
    using Microsoft.CSharp.RuntimeBinder;
    using System.Data.Common;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    
    public class _Page_EAM_diagrams_add_del_target_component_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_diagrams_add_del_target_component_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
            
            #line 2 "~/EAM/diagrams/add_del_target_component.cshtml"
var db = WebMatrix.Data.Database.Open("EA");


            
            #line default
            #line hidden
            
            #line 4 "~/EAM/diagrams/add_del_target_component.cshtml"
 if (IsPost) { 
	
            
            #line default
            #line hidden
            
            #line 5 "~/EAM/diagrams/add_del_target_component.cshtml"
	  	// A missing or empty "component" field skips the add.
	  	if (!Request.Form["component"].IsEmpty()) {
		  	var is_in_baseline = db.QuerySingle("select * from EA_diagrams_components where diagram_id=@0 and component_id=@1",Request.QueryString["id"], Request.Form["component"]);
		  	// Reusing the existing row keeps its baseline flag and avoids a second row for the
		  	// same diagram and component.
		  	if (is_in_baseline != null) {
				db.Execute("update EA_diagrams_components set target=1 where diagram_id=@0 and component_id=@1",Request.QueryString["id"], Request.Form["component"]);				
			} else {
				// A new row belongs only to the target view, so baseline is 0.
				db.Execute("insert into EA_diagrams_components (diagram_id,component_id,baseline,target) values (@0,@1,0,1)",Request.QueryString["id"], Request.Form["component"]);				
			}
		}

            
            #line default
            #line hidden
            
            #line 14 "~/EAM/diagrams/add_del_target_component.cshtml"
	  		if (!Request.Form["delete_component"].IsEmpty()) {
				var baseline = db.QueryValue("select baseline from EA_diagrams_components where id=@0",Request.Form["delete_component"]);
				// A row outside the baseline has no other use, so it is deleted outright.
				if (baseline == false) {
					db.Execute("delete from EA_diagrams_components where id=@0", Request.Form["delete_component"]);			
					db.Execute("delete from EA_diagrams_relations_target where diagram_component_id=@0", Request.Form["delete_component"]);			
				}	else {
					// A baseline row stays, so the component remains in the baseline view and only
					// leaves the target.
					db.Execute("update EA_diagrams_components set target=0 where id=@0", Request.Form["delete_component"]);			
					db.Execute("delete from EA_diagrams_relations_target where diagram_component_id=@0", Request.Form["delete_component"]);			
				}
			}
			db.Close();
		}

            
            #line default
            #line hidden
// The response body is only a line break, since the page exists to change data.
WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
