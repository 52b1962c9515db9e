/*
 * Shows one custom diagram, taken from the query-string id, as a title, a text box with its raw
 * data, a save button and a dhx.Diagram editor. The row is read and the connection closed before
 * any output. In the browser, draw_diagram parses the text box into the editor and paints it when
 * the page loads, and save_diagram posts the text to save_custom_diagram.cshtml for the same id.
 */
namespace ASP {
    using System.Data.Common;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    
    public class _Page_EAM_diagrams_diagram_custom_edit_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_diagrams_diagram_custom_edit_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        // The custom diagram ?id, drawn from its data, with the data as text to change and save.
        public override void Execute() {
            Database db = Database.Open("EA");
            var diagram = db.QuerySingle("select * from EA_diagrams_custom where id=@0", Request.QueryString["id"]);
            db.Close();
            // An unknown id returns before anything is written, so the response is empty.
            if (diagram == null) {
                return;
            }
WriteLiteral("\r\n<h2>");
Write(diagram.title);
WriteLiteral("</h2>\r\n<textarea id=\"diagram_data\" style=\"width:95%;height:120px;direction:ltr;\">");
// draw_diagram and save_diagram both read this text box through its "diagram_data" id.
Write(diagram.diagram_data);
WriteLiteral("</textarea>\r\n<button onclick=\"save_diagram()\"><i class=\"las la-save\"></i> حفظ</button>\r\n" +
"<div id=\"editor\" style=\"width:68vw;height:calc(100vh - 240px);direction:ltr;overflow:auto;\"></div>\r\n<script>\r\n" +
"    var editor = new dhx.Diagram(\"editor\", {});\r\n\r\n    function draw_diagram() {\r\n" +
"        editor.data.parse($(\"#diagram_data\").val());\r\n        editor.paint();\r\n    }\r\n\r\n    function save_diagram() {\r\n" +
"        $.post(\"save_custom_diagram.cshtml?id=");
Write(diagram.id);
// The redraw happens only after the post succeeds, so a failed save leaves the earlier drawing in
// place.
WriteLiteral("\", { diagram: $(\"#diagram_data\").val() }).done(draw_diagram);\r\n    }\r\n\r\n    draw_diagram();\r\n</script>\r\n");
        }
    }
}
#pragma warning restore 1591
