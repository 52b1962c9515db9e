/*
 * On a POST, saves an edited component and its category's specification values into the EA
 * database; the component is loaded from the query-string id. A first pass creates any missing
 * spec rows for the category's inputs, then the component's own fields are updated, and a second
 * pass writes each input's posted value. Where the component has status true and target 1, the
 * target column gets the same value.
 */
namespace ASP {
public class _Page_EAM_architect_specs_baseline_save_cshtml : System.Web.WebPages.WebPage {

    public _Page_EAM_architect_specs_baseline_save_cshtml() {
    }

    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }

    public override void Execute() {
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");


var component = db.QuerySingle("select * from EA_components where id=@0",Request.QueryString["id"]);




var category = component.category_id;

if (this.IsPost) {
// The later updates only change rows and never insert, so each input lacking a spec row first gets
// one with empty value and target.
foreach (var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order",category))
{
if(db.QueryValue("select id from EA_components_specs where component_id=@0 and input_id=@1 ",component.id,input.id)==null)
{
db.Execute("insert into EA_components_specs (component_id,input_id,input_value,userid,input_value_target) values (@0,@1,@2,@3,@2)",component.id,input.id,"","admin")
;

}

}
db.Execute("update EA_components set name=@0,last_update=getdate(),code=@2,description=@3 where id=@1 ",Request.Form["name"],Request.QueryString["id"],Request.Form["code"],Request.Form["description"])
;
foreach(var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order",category))
{
// An unchecked box posts no field, so any check input not posted as "Yes" is saved as "No".
if(input.input_type=="check" && Request.Form["input-"+input.id]!="Yes")
{
db.Execute("update EA_components_specs set input_value=@0 ,userid=@1 where component_id=@2 and input_id=@3 ","No",Session["user"],component.id,input.id);
if(component.status==true && component.target==1)
{db.Execute("update EA_components_specs set input_value_target=@0 ,userid=@1 where component_id=@2 and input_id=@3 ","No",Session["user"],component.id,input.id);}
}
else
{
db.Execute("update EA_components_specs set input_value=@0 ,userid=@1 where component_id=@2 and input_id=@3 ",Request.Form["input-"+input.id],Session["user"],component.id,input.id);
if(component.status==true && component.target==1)
{db.Execute("update EA_components_specs set input_value_target=@0 ,userid=@1 where component_id=@2 and input_id=@3 ",Request.Form["input-"+input.id],Session["user"],component.id,input.id);}
}

}



}
// Runs on GET requests too, after the single component lookup.
db.Close();
WriteLiteral("\r\n");

    }
}
}
