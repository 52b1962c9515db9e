/*
 * Applies posted diagram changes to the EA database. A non-empty diagram field inserts a diagram
 * under the category in the cat query value. A non-empty delete_diagram field removes that
 * diagram, its components and their relations. The response is the new diagram's id, or 0 when
 * nothing was inserted.
 */
namespace ASP
{
    #line hidden
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    
    public class _Page_EAM_diagrams_add_del_target_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_diagrams_add_del_target_cshtml()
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
int id = 0;
if (this.IsPost) {
    if (!this.Request.Form["diagram"].IsEmpty()) { 
        db.Execute("insert into EA_diagrams (title,category_id,baseline,target,target_updated) values (@0,@1,0,1,1)",this.Request.Form["diagram"],this.Request.QueryString["cat"]);
        // GetLastInsertId yields an object, so it is converted to text and parsed into the id
        // written back.
        id = int.Parse(db.GetLastInsertId().ToString());
    }
	if (!this.Request.Form["delete_diagram"].IsEmpty()) { 
        db.Execute("delete from EA_diagrams where id=@0",this.Request.Form["delete_diagram"]);
        // Relation rows are found through their components, so these deletes must run before the
        // components delete; otherwise the subquery would match nothing.
        db.Execute("delete from EA_diagrams_relations_baseline where diagram_component_id in(select id from EA_diagrams_components where diagram_id=@0)",this.Request.Form["delete_diagram"]);
        db.Execute("delete from EA_diagrams_relations_target where diagram_component_id in(select id from EA_diagrams_components where diagram_id=@0)",this.Request.Form["delete_diagram"]);
        db.Execute("delete from EA_diagrams_components where diagram_id=@0",this.Request.Form["delete_diagram"]);
    }
db.Close();
}

#line default
#line hidden

#line 19 "/EAM/diagrams/add_del_target.cshtml"
Write(id);

#line default
#line hidden
WriteLiteral("\r\n");
        }
    }
}
#pragma warning restore 1591
