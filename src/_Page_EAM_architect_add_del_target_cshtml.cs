/*
 * Adds or deletes a target component when a form is posted, then writes the new component's id. An
 * add creates the component under the "cat" query category and gives it one empty spec row per
 * category input. A delete removes the component's relations on either side, then its specs, then
 * the component. Both actions can run in one post.
 */
namespace ASP
{
    using System.Web.WebPages;
    using WebMatrix.Data;

    public class _Page_EAM_architect_add_del_target_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_architect_add_del_target_cshtml()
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
WriteLiteral("\r\n");

            
            #line 1 "~/EAM/architect/add_del_target.cshtml"


var db = Database.Open("EA");

var cat = Request.QueryString["cat"];
// Stays 0 unless a component is inserted, so a GET or a delete-only post writes 0.
var newTarget = 0;

if (IsPost) {


    if (!Request.Form["target_component"].IsEmpty()) {
        
        db.Execute("insert into EA_components (name,category_id,status,target,parent) values (@0,@1,0,2,0)", Request.Form["target_component"], cat);
        // The id comes back as an object, so it is turned into a string and parsed to get the key
        // for the spec rows.
        newTarget = int.Parse(db.GetLastInsertId().ToString());        
  
        foreach (var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order", cat)) {
            // Removing any existing row for this component and input first leaves exactly one spec
            // row per pair.
            db.Execute("delete from EA_components_specs where component_id=@0 and input_id=@1", newTarget, input.id);
            // @2 fills both input_value and input_value_target with the same empty string.
            db.Execute("insert into EA_components_specs (component_id,input_id,input_value,userid,input_value_target) values (@0,@1,@2,@3,@2)", newTarget, input.id, "", Session["user"]);
        }
    }
    
    if (!Request.Form["delete_component"].IsEmpty()) {

        // Rows that refer to the component go before the component row itself.
        db.Execute("delete from EA_components_relations where component1=@0", Request.Form["delete_component"]);
        db.Execute("delete from EA_components_relations where component2=@0", Request.Form["delete_component"]);
        db.Execute("delete from EA_components_specs where component_id=@0", Request.Form["delete_component"]);
        db.Execute("delete from EA_components where id=@0", Request.Form["delete_component"]);
    }    
    
    db.Close();
}

            
            #line default
            #line hidden
            
            #line 38 "~/EAM/architect/add_del_target.cshtml"
Write(newTarget);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

        }
    }
}
