/*
 * Saves posted diagram data into the EA_diagrams_custom row named by the id query value, and the
 * finally block closes the database on every path.
 */
namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    
    public class _Page_EAM_diagrams_save_custom_diagram_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_diagrams_save_custom_diagram_cshtml()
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
try {
if (this.IsPost) {
  // The unvalidated form collection is read so that request validation does not reject the posted
  // diagram text.
  if (!this.Request.Unvalidated.Form["diagram"].IsEmpty()) {
        // Real newline characters and the two-character text \n are both replaced by spaces before
        // saving.
        db.Execute("update EA_diagrams_custom set  diagram_data=@0 where id =@1",this.Request.Unvalidated.Form["diagram"].Replace('\n',' ').Replace("\\n"," "),this.Request.QueryString["id"]);
  }
			
#line default
#line hidden
			
#line 20 "/EAM/diagrams/save_custom_diagram.cshtml"
}
	
#line default
#line hidden
WriteLiteral("\r\n");
} finally { db.Close(); }
        }
    }
}
#pragma warning restore 1591
