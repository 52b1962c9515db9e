/*
 * Handles a posted form that adds or removes one relation on a diagram component's baseline. It
 * also copies the change into the component's target relations while that target has not been
 * updated. The component id comes from the query string and the relation id from the form, and
 * every statement passes them as positional parameters. Insert and delete errors are swallowed.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.WebPages;
using System.Web.WebPages.Html;
using WebMatrix.Data;

namespace ASP
{
    public class _Page_EAM_diagrams_add_del_baseline_relation_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_diagrams_add_del_baseline_relation_cshtml()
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


            var db = Database.Open("EA");
            if(IsPost)
            {
                // With an empty or missing relation nothing is changed, and the page still returns
                // its normal reply.
                if(!Request.Form["relation"].IsEmpty()) {
                    // Any other action value, including a missing one, falls through to the delete
                    // branch.
                    if(Request.Form["action"]== "add") {
                        try
                        {
                            // If this insert fails, the error is ignored and the target check
                            // below still runs.
                            db.Execute("insert into EA_diagrams_relations_baseline (diagram_component_id,components_relation_id) values (@0,@1) ",Request.QueryString["id"],Request.Form["relation"]);
                        }
                        catch(Exception)
                        {
                            //nothing
                        }
                        //this one should be added in target diagram as well
                        if(db.QueryValue("select target_updated from EA_diagrams_components where id=@0",Request.QueryString["id"])==false) {
                            // This only runs when the component's target_updated value equals
                            // false. Once the target has been edited on its own, baseline changes
                            // are no longer copied into it.
                            try
                            {
                                db.Execute("insert into EA_diagrams_relations_target (diagram_component_id,components_relation_id) values (@0,@1) ",Request.QueryString["id"],Request.Form["relation"]);
                            }
                            catch(Exception)
                            {
                                //nothing
                            }
                        
                        }
                    } else {

                        try
                        {
                            // Deleting a pair that is not present removes no rows and raises no
                            // error.
                            db.Execute("delete from EA_diagrams_relations_baseline where diagram_component_id=@0 and components_relation_id=@1  ",Request.QueryString["id"],Request.Form["relation"]);
                        }
                        catch(Exception)
                        {
                            //nothing
                        }
                        //this one should be removed in target diagram as well
                        if(db.QueryValue("select target_updated from EA_diagrams_components where id=@0",Request.QueryString["id"])==false) {
                            try
                            {
                                db.Execute("delete from EA_diagrams_relations_target where diagram_component_id=@0 and components_relation_id=@1  ",Request.QueryString["id"],Request.Form["relation"]);
                            }
                            catch(Exception)
                            {
                                //nothing
                            }
                        
                        }
                        
                    }                    
                }
                db.Close();
        }
        // The reply body is just a line break, so the caller learns nothing about whether a row
        // changed.
        WriteLiteral("\r\n");
    }
    }
}
