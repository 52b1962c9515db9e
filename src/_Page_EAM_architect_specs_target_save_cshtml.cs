/*
 * Saves the edited specifications of one component in the EA database, with the component id taken
 * from the query string. On POST it first makes sure a spec row exists for each input of the
 * component's category. It then updates the component record, the per-input target values, the
 * category timestamp and a log entry. The rows are created first because the later updates only
 * change rows that already exist.
 */
namespace ASP {
    using Microsoft.CSharp.RuntimeBinder;
    using System.Web;
    
    
    public class _Page_EAM_architect_specs_target_save_cshtml : System.Web.WebPages.WebPage {
        public _Page_EAM_architect_specs_target_save_cshtml() {
        }
        protected System.Web.HttpApplication ApplicationInstance {
            get => this.Context.ApplicationInstance;
        }
        public override void Execute() {
            // The connection is closed in the finally block whether or not a step throws.
            var db = WebMatrix.Data.Database.Open("EA");
            try {
            dynamic component = db.QuerySingle("select * from EA_components where id=@0", Request.QueryString["id"]);
            dynamic categoryId = component.category_id;

            
            if (IsPost) {
                foreach (var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order", categoryId)) {
                    // Missing spec rows are inserted with empty current and target values and user
                    // admin, so the UPDATE loop below has a row to change.
                    if (db.QueryValue("select id from EA_components_specs where component_id=@0 and input_id=@1 ", component.id, input.id) == null) {
                        db.Execute("insert into EA_components_specs (component_id,input_id,input_value,userid,input_value_target) values (@0,@1,@2,@3,@2)", component.id,input.id,"","admin");
                    }
                }
                db.Execute("update EA_components set name=@0,last_update=getdate(),code=@2,description=@3,target=@4 where id=@1 ",
                Request.Form["name"], Request.QueryString["id"],Request.Form["code"],Request.Form["description"],Request.Form["target"]
                );

                
                // Target value 6 on the component is copied to every relation that names it on
                // either side.
                if(Request.Form["target"]=="6"){
                    
                    db.Execute("update EA_components_relations set target=6 where component1=@0 ",Request.QueryString["id"]);
                    db.Execute("update EA_components_relations set target=6 where component2=@0 ",Request.QueryString["id"]);
              
                }
                

                /*
                update ins values
                note - conflict with checkbox
                */
                foreach (var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order", categoryId)) {
                    // An unchecked checkbox posts no field, so a check input whose value is not
                    // Yes is stored as No. Other inputs store the posted value as it is, which may
                    // be null.
                    if(input.input_type=="check" && (Request.Form["input-" + input.id])!="Yes"){
                       db.Execute("update EA_components_specs set input_value_target=@0 ,userid=@1 where component_id=@2 and input_id=@3 ",
                   "No",Session["user"] ,component.id,input.id
                   );    
                    }
                    else{
                   db.Execute("update EA_components_specs set input_value_target=@0 ,userid=@1 where component_id=@2 and input_id=@3 ",
                   Request.Form["input-" + input.id],Session["user"] ,component.id,input.id
                   );
                    }
                 }


                db.Execute("update EA_categories set last_update=getdate() where id=@0", categoryId);

                db.Execute("insert into EA_logs (action,userid,component_id) values (@0,@1,@2) ", "تعديل خصائص كيان : " + Request.Form["name"],Session["user"],Request.QueryString["id"]);
            }
            
            
            WriteLiteral("\r\n");
        
            } finally { db.Close(); }
        }
    }
}
