/*
 * Opens the "EA" database and writes an HTML table with one row per category that has components:
 * its title, its component count, and the percentage of its components' spec rows whose
 * input_value is non-empty. Each row runs two more scalar queries keyed by the category id.
 */
namespace ASP {
    public class _Page_EAM_reports_report3_cshtml : System.Web.WebPages.WebPage {
        public _Page_EAM_reports_report3_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
// All queries below share this one connection, which is closed after the table is written.
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");

WriteLiteral("\r\n<h1");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">إحصائيات مستودع البنية المؤسسية</h1>\r\n<hr />\r\n<table>\r\n    <tr>\r\n        <td>" +
"مكونات البنية المؤسسية</td>\r\n        <td>عدد العناصر في المستودع</td>\r\n        <" +
"td>نسبة اكتمالية البيانات</td>\r\n    </tr>\r\n");

  // The inner join means a category with no components gets no row at all.
  foreach (var row in db.Query(@"select ea_categories.id as i, ea_categories.title as t,count(ea_components.id) as c from EA_components inner join ea_categories on ea_components.category_id=ea_categories.id group by ea_categories.id,ea_categories.title ")) {
    
    // The specs subquery is keyed by the category id, so total covers every spec of every
    // component in it; count below keeps only non-empty values.
    int total = (int)db.QueryValue(@"select count(id) from EA_components_specs where component_id in(select id from ea_components where category_id=@0)",row.i);
    int count = (int)db.QueryValue(@"select count(id) from EA_components_specs where DataLength(input_value)>0 and component_id in(select id from ea_components where category_id=@0)", row.i);
        
    
        // The divisor is kept at least 1, so a category with no specs shows 0%, and 3 filled of 9
        // shows 33.33%.
        total = System.Math.Max(total, 1);
    

WriteLiteral("        <tr>\r\n            <td>\r\n");

WriteLiteral("                ");

      Write(row.t);
    
WriteLiteral("\r\n            </td>\r\n            <td>\r\n");

WriteLiteral("                ");

      Write(row.c);
    
WriteLiteral("\r\n            </td>\r\n           <td> ");

          // Multiplying by 100d makes the division floating-point, so 1 of 3 gives 33.33 instead
          // of an integer 0.
          Write(System.Math.Round(count * 100d / total, 2));
    
WriteLiteral(" %</td>\r\n        </tr>\r\n");

  }

WriteLiteral("</table>\r\n");

db.Close();
        }
    }
}
#pragma warning restore 1591
