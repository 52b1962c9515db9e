/*
 * Renders a grid for the category relation whose id arrives in the "cat" query string. It loads
 * that relation, the titles of its two categories, the components of each category, and the
 * component pairs with status 1. Columns are the second category's components and rows are the
 * first category's, with one div cell per pair. A trailing script defines the hover highlight and
 * turns the cell of every active pair green, so the cell ids written in the table must match the
 * ids the script builds.
 */
using System.Linq;
using System.Web;
using System.Web.WebPages;
using System.Web.Helpers;
using WebMatrix.Data;
namespace ASP
{
    public class _Page_EAM_matrices_baseline_cshtml : System.Web.WebPages.WebPage
    {

        public _Page_EAM_matrices_baseline_cshtml()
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




            // One connection serves every query below and is closed only after all output has been
            // written.
            Database db = Database.Open("EA");


            // The same id selects the category relation row and filters the component pairs, so
            // both lookups refer to one relation. A value with no matching row leaves relation
            // null, and the next lookups cannot proceed.
            var cat = Request.QueryString["cat"];

            var relation = db.QuerySingle(
                "select * from ea_categories_relations where id=@0",
                cat);
            var cat1 = db.QueryValue(
                    "select title from ea_categories where id =@0",
                    relation.category1);

            var cat2 = db.QueryValue(
                    "select title from ea_categories where id =@0",
                    relation.category2);

            // These components become the table rows, keyed by their category1 side.
            var category1_rows = db.Query(
                        "select id,name from ea_components where category_id=@0",
                        relation.category1);



            var category2_rows = db.Query(
                        "select id,name from ea_components where category_id=@0",
                        relation.category2);


            // Only pairs with status 1 are shown as green; pairs with any other status keep the
            // plain cell.
            var relations = db.Query(
                        "select component1,component2 from ea_components_relations where categories_relation_id=@0 and status=1",
                        cat);




            WriteLiteral("\r\n\r\n\r\n<table");

            WriteLiteral(" class=\"matrix\"");

            WriteLiteral(">\r\n    <tr>\r\n        <th");

            WriteLiteral(" scope=\"row\"");

            WriteLiteral(" style=\"z-index:222;\"");

            WriteLiteral(">\r\n            <h1");

            WriteLiteral(" style=\"width:100%;\"");

            WriteLiteral(">مصفوفة ");


            Write(cat1);


            WriteLiteral(" / ");


            Write(cat2);


            WriteLiteral(@"</h1>
        </th>
");


// Each column header gets the id th_{component id} so that highlight can find it when a cell is
// hovered.
foreach(var component2 in category2_rows)
{

WriteLiteral("                <th");

WriteLiteral(" style=\"writing-mode: vertical-lr;text-orientation:mixed;\"");

WriteLiteral(" id=\"th_");


Write(component2.id);


WriteLiteral("\"");

WriteLiteral(">");


Write(component2.name);


WriteLiteral("</th>\r\n");


}


            WriteLiteral("    </tr>\r\n");


foreach(var component1 in category1_rows) { 

WriteLiteral("                <tr>\r\n                    <th");

WriteLiteral(" scope=\"row\"");

WriteLiteral("  id=\"");


Write("th_"+component1.id);


WriteLiteral("\"");

WriteLiteral(">");


Write(component1.name);


WriteLiteral("</th>\r\n");


// The column set is walked once per row, so the query result must allow repeated enumeration. For
// example, row component 3 and column component 7 give the cell id check-3-7.
foreach(var component2 in category2_rows) {

  
  WriteLiteral("                        <td><div");

  WriteLiteral("  id=\"");


  Write("check-"+component1.id+"-"+component2.id);
    

  WriteLiteral("\"");

  // Passes the row id first and the column id second, matching highlight(a, b), which lights th_a
  // and th_b.
  WriteLiteral(" onmouseover=\"highlight(");


  Write(component1.id);


  WriteLiteral(",");


  Write(component2.id);


  WriteLiteral(")\"");

  WriteLiteral(" style=\"width:20px;height:20px;border:1px solid #eee;\"");

  WriteLiteral(" ></div></td>\r\n");


}


WriteLiteral("                </tr>\r\n");


            }


            // highlight resets every header to grey and then lights only the two headers of the
            // hovered cell.
            WriteLiteral("</table>\r\n\r\n<script>\r\n    function highlight(a, b) {\r\n       // alert(\"\" + a + \"b\");" +
"\r\n        $(\"th\").css(\"background-color\", \"#eee\");\r\n        $(\"#th_\" + a).css(\"background-" +
"color\", \"#fff\");\r\n        $(\"#th_\" + b).css(\"background-color\", \"#fff\");\r\n    }\r\n");



                // Emits one jQuery statement per active pair, built as
                // check-{component1}-{component2}. component1 must therefore be the category1
                // (row) side for the id to hit a cell. The table is written before this script, so
                // the cells exist when it runs.
                foreach (var rel in relations)
                {
                    WriteLiteral("                ");

                    WriteLiteral("$(\"#check-");


                    Write(rel.component1);


                    WriteLiteral("-");


                    Write(rel.component2);


                    WriteLiteral("\").css(\"background-color\", \"#4CAF50\");");

                    WriteLiteral("\r\n");

                }


            WriteLiteral("</script>\r\n");


            db.Close();
        }
    }
}
