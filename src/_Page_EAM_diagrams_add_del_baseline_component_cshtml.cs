/*
 * On a POST, adds a component to a diagram's baseline or removes one from it in the "EA" database.
 * The diagram id comes from the query string and the chosen ids come from form fields. Both
 * actions can run in one request, the add first.
 */
namespace ASP {
    using System.Web.WebPages;
    public class _Page_EAM_diagrams_add_del_baseline_component_cshtml : System.Web.WebPages.WebPage {

        public _Page_EAM_diagrams_add_del_baseline_component_cshtml () {
        }

        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }

        public override void Execute() {
            WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
            
            
            if (this.IsPost) {

                if (!this.Request.Form["component"].IsEmpty()) {

                    // If a row already links this diagram and component, only its baseline flag is
                    // set; otherwise a new row is inserted with both baseline and target set to 1.
                    if (db.QuerySingle("select * from EA_diagrams_components where diagram_id=@0 and component_id=@1", this.Request.QueryString["id"], this.Request.Form["component"]) != null) {
                        db.Execute("update EA_diagrams_components set baseline=1 where diagram_id=@0 and component_id=@1", this.Request.QueryString["id"], this.Request.Form["component"]);
                    } else {
                        db.Execute("insert into EA_diagrams_components (diagram_id,component_id,baseline,target) values (@0,@1,1,1)", this.Request.QueryString["id"], this.Request.Form["component"]);
                    }
                }

                // This field holds the diagram-component row id, not the component id.
                if (!this.Request.Form["delete_component"].IsEmpty()) {

                    // When target_updated is false the whole row is deleted; otherwise only
                    // baseline is cleared, so the row stays for the target. Either way, that row's
                    // baseline relations are removed.
                    if (db.QueryValue("select target_updated from EA_diagrams_components where id=@0", this.Request.Form["delete_component"]) == false) {
                        db.Execute("delete from EA_diagrams_components where id=@0", this.Request.Form["delete_component"]);

                        db.Execute("delete from EA_diagrams_relations_baseline where diagram_component_id=@0", this.Request.Form["delete_component"]);

                    } else {
                        db.Execute("update EA_diagrams_components set baseline=0 where id=@0", this.Request.Form["delete_component"]);

                        db.Execute("delete from EA_diagrams_relations_baseline where diagram_component_id=@0", this.Request.Form["delete_component"]);
                    }
                }
                db.Close();
            }

WriteLiteral("\r\n");


        }
    }
}
