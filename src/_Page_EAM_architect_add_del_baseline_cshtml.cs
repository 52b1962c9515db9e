#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    public class _Page_EAM_architect_add_del_baseline_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_architect_add_del_baseline_cshtml()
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
            
            #line 1 "C:\Apps\beltatia\ea\EAM\architect\add_del_baseline.cshtml"
  
    // The connection is closed in the finally block at the end, so it is released even if a query
    // or int.Parse throws.
    var db = Database.Open("EA");
    try {
    // ret stays 0 for a GET, for a delete-only post, or when baseline_component is empty.
    int ret = 0;
    var cat=Request.QueryString["cat"];
    
    if(IsPost){
        if(!Request.Form["baseline_component"].IsEmpty()){
            // The category comes from the query string, not the form. The new row gets status 1,
            // target 1 and parent 0.
            db.Execute("insert into EA_components (name,category_id,status,target,parent) values (@0,@1,1,1,0)",Request.Form["baseline_component"],cat);
            ret = int.Parse(db.GetLastInsertId().ToString());
            foreach (var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order",cat)) {
                db.Execute("delete from EA_components_specs where component_id=@0 and input_id=@1",ret,input.id);
                // Reusing @2 stores the same empty string in both input_value and
                // input_value_target. The preceding delete keeps at most one row per component and
                // input pair.
                db.Execute("insert into EA_components_specs (component_id,input_id,input_value,userid,input_value_target) values (@0,@1,@2,@3,@2)",ret,input.id,"",Session["user"]);
                
            }            
        }
        // One post can both add and delete; the add runs first.
        if(!Request.Form["delete_component"].IsEmpty()){
            db.Execute("delete from EA_components_relations where component1=@0",Request.Form["delete_component"]);
            db.Execute("delete from EA_components_relations where component2=@0",Request.Form["delete_component"]);
            db.Execute("delete from EA_components_specs where component_id=@0",Request.Form["delete_component"]);
            db.Execute("delete from EA_components where id=@0",Request.Form["delete_component"]);
        }
    }

            
            #line default
            #line hidden
            
            #line 27 "C:\Apps\beltatia\ea\EAM\architect\add_del_baseline.cshtml"
// For example, if the insert produced id 42, the response body is "42".
Write(ret);

            
            #line default
            #line hidden
            WriteLiteral("\r\n");
    } finally { db.Close(); }
        }
    }
}
#pragma warning restore 1591
