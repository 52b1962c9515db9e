/*
 * Imports a CSV upload into the components of one category and renders a page for picking the
 * category and uploading a file. The category id comes from the query string and defaults to 1. On
 * a post with a non-empty file, the header row maps the fourth and later columns to category
 * inputs by title. Each data row then becomes one EA_components row plus one EA_components_specs
 * row per extra column. One connection serves the import and the dropdown and is closed in the
 * finally block.
 */
namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.WebPages;
    using WebMatrix.Data;
    
    
    /// <summary>
    /// Razor page that imports CSV rows as components of the selected category, then renders the
    /// category picker and the upload form.
    /// </summary>
    public class _Page_admin_import_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_admin_import_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
#line 1 "admin/import.cshtml"
Layout = "~/_AdminLayout.cshtml";
var db = Database.Open("EA");
try {
int cat = 1;
if (!Request.QueryString["cat"].IsEmpty())
{
    // int.Parse throws on a non-numeric value, and the finally block still closes the connection.
    cat = int.Parse(Request.QueryString["cat"]);
}
var category = db.QuerySingle("select * from EA_categories where id=@0 ", cat);
if(IsPost && Request.Files["import"].ContentLength > 0){
     // Checks the token that AntiForgery.GetHtml writes into the upload form further down, and
     // throws when it is missing or does not match.
     AntiForgery.Validate();
     // Each import gets a temporary file of its own, so two imports into the same category at once
     // do not share one.
     string temp = Server.MapPath("~/") + "temp" + cat + "-" + Guid.NewGuid().ToString("N") + ".csv";
     Request.Files["import"].SaveAs(temp);
    // Removing carriage returns lets CRLF and LF files split the same way; a trailing newline
    // leaves an empty last line, which the row loop skips.
    string[] lines = System.IO.File.ReadAllText(temp).Replace("\r","").Split('\n');
    string[] headers = lines[0].Split(',');
    // selects holds, for each column index, the input id its header matched; columns 0 to 2 are
    // code, name and description, so they keep 0.
    int[] selects = new int[headers.Length];
    for(int s = 0; s < 3 && s < selects.Length; s++)
    {
        selects[s] = 0;
    }
    for(int h = 3; h < headers.Length; h++)
    {
        
WriteLiteral("                <p>");
Write(headers[h]);
WriteLiteral("</p>\r\n");

        // The header text goes to like as the pattern, and both it and the looked-up id are echoed
        // to the page. A header with no match leaves 0 in selects, and its values are still
        // inserted with input_id 0.
        var input_id = db.QueryValue("select id from EA_category_inputs where category_id=@0 and input_title like @1",cat,headers[h]);
        if(input_id != null){
            selects[h] = input_id;
        }

WriteLiteral("                <p>");
Write(input_id);
WriteLiteral("</p>\r\n");

        
    }
    for(int i =1;i< lines.Length;i++){
        string line = lines[i];
        if(string.IsNullOrEmpty(line)){
            continue;
        }
        string[] fields = line.Split(',');
        // Rows are split on bare commas, and a row needs at least code, name and description.
        if(fields.Length < 3){
            continue;
        }
        
        db.Execute("insert into EA_components (code,name,description,category_id) values (@0,@1,@2,@3)",fields[0],fields[1],fields[2],cat);
        // The id read right after the insert links the following spec rows to this component.
        var component_id = db.GetLastInsertId();
        // Example: headers "code,name,desc,Length" and row "A1,Bolt,Steel,10" insert one spec with
        // Length's id and "10" in both value columns; fields beyond the header count are ignored.
        for(int j = 3; j< fields.Length && j < selects.Length ; j++){
            db.Execute("insert into EA_components_specs (component_id,input_id,input_value,input_value_target) values (@0,@1,@2,@3)",component_id,selects[j],fields[j],fields[j]);
        }
    }
    System.IO.File.Delete(temp);
}

#line 29 "admin/import.cshtml"
            
            #line default
            #line hidden
            
            #line 30 "admin/import.cshtml"
   WriteLiteral("\r\n<br />\r\n\r\n<div>\r\n    <br />\r\n    <h2");

#line default
#line hidden
WriteLiteral(" style=\"color:#000;\"");

WriteLiteral("> ");

            
            #line 35 "admin/import.cshtml"
          Write(category.title);

            
            #line default
            #line hidden
WriteLiteral(" import</h2>\r\n    <form>\r\n        <select");

WriteLiteral(" name=\"cat\"");

WriteLiteral(" onchange=\"this.form.submit()\"");

WriteLiteral(">\r\n");

            
            #line 38 "admin/import.cshtml"
             // Changing the selection submits this form by GET with cat, reloading the page for
             // that category.
             foreach (var item in db.Query("select * from EA_categories  order by list_order"))
            {

            
            #line default
            #line hidden
WriteLiteral("                <option");

WriteAttribute("value", Tuple.Create(" value=\"", 2320), Tuple.Create("\"", 2336)
            
            #line 40 "admin/import.cshtml"
, Tuple.Create(Tuple.Create("", 2328), Tuple.Create<System.Object, System.Int32>(item.id
            
            #line default
            #line hidden
, 2328), false)
);

WriteLiteral(" ");

            
            #line 40 "admin/import.cshtml"
                           
                // Marks the option for the current category so the dropdown shows it.
                if (item.id == cat)
                {

            
            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral(" selected");

WriteLiteral(" ");

            
            #line 42 "admin/import.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral(">");

            
            #line 42 "admin/import.cshtml"
            Write(item.title);

            
            #line default
            #line hidden
WriteLiteral(" </option>\r\n");

            
            #line 43 "admin/import.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("        </select>\r\n    </form>\r\n    <br /><br />\r\n    <label>إختيار ملف الادخال</label>\r\n    <form");

// With no action attribute the post goes to the current URL, so the cat query string chooses the
// target category.
WriteLiteral(" method=\"post\"");

WriteLiteral(" enctype=\"multipart/form-data\"");

WriteLiteral(">\r\n        ");

Write(AntiForgery.GetHtml());

WriteLiteral("\r\n        <input");

WriteLiteral(" type=\"file\"");

WriteLiteral(" accept=\".csv\"");

WriteLiteral(" name=\"import\"");

// The file is posted as soon as it is chosen, once the user accepts the confirm prompt.
WriteLiteral(" onchange=\"importlist(this.form)\"");

WriteLiteral(" />\r\n    </form>\r\n\r\n</div>\r\n    <script>\r\n        function importlist(submitform) {\r\n            if (confirm(\"do you want to import the data in this file?\")) {\r\n                submitform.submit();\r\n            }\r\n        }\r\n    </script>\r\n\r\n\r\n\r\n");

            
            #line 60 "admin/import.cshtml"
             } finally { db.Close(); }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
