/*
 * Adds or removes one link in EA_diagrams_relations_target between a diagram component, given by
 * the id query value, and a relation, given by the posted relation field. Nothing happens unless
 * the request is a POST with a non-empty relation field. The response is only a line break.
 */
namespace ASP
{
    #line hidden
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    
    public class _Page_EAM_diagrams_add_del_target_relation_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_diagrams_add_del_target_relation_cshtml()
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
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
            if (this.IsPost) {
                if (!this.Request.Form["relation"].IsEmpty()) {
                    // Only the exact value add inserts; any other action value, including a
                    // missing one, takes the delete path.
                    if (Request.Form["action"]=="add") {
                        // Any exception from the insert is dropped, so the caller gets the same
                        // response whether or not the row was added.
                        try {
                        db.Execute("insert into EA_diagrams_relations_target (diagram_component_id,components_relation_id) values (@0,@1) ",this.Request.QueryString["id"],this.Request.Form["relation"]);
                    } catch (Exception) {
                    }
                }
                else {
                    try {
                        db.Execute("delete from EA_diagrams_relations_target where diagram_component_id=@0 and components_relation_id=@1  ",this.Request.QueryString["id"],this.Request.Form["relation"]);
                    } catch (Exception) {
                    }
                }
            }
            
            #line default
            #line hidden
            
            #line 31 "/EAM/diagrams/add_del_target_relation.cshtml"
            db.Close();
    }
    
            #line default
            #line hidden
            WriteLiteral("\r\n");
        }
    }
}
#pragma warning restore 1591
