/*
 * Renders an admin page that manages the input fields defined for one row of EA_categories, which
 * are stored in EA_category_inputs. Each request opens the "EA" database and picks the category
 * from the cat query value, or else the smallest category id. A POST is handled before any HTML is
 * written: a del value deletes an input, otherwise the posted fields update the input named by the
 * edit query value or insert a new one, and every POST ends in a redirect back to the same
 * category. A GET renders a category picker, an add/edit form (prefilled when edit is present) and
 * a table of the category's inputs ordered by input_order.
 */
namespace ASP
{
    using System;
    using System.Dynamic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    using Microsoft.CSharp.RuntimeBinder;
    
    #line 2 "admin\index.cshtml"
    
    #line default
    #line hidden
    using System.IO;
    
    #line 2 "admin\index.cshtml"
    
    #line default
    #line hidden
    
    
    #line 116 "admin\index.cshtml"
    
    #line default
    #line hidden

    /// <summary>
    /// Page class whose whole request handling lives in Execute; ApplicationInstance exposes the
    /// current HttpApplication.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_admin_index_cshtml : System.Web.WebPages.WebPage {
        public _Page_admin_index_cshtml() {
        }
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        public override void Execute() {
// Opened before the try so the finally block closes it on every path, including queries that throw
// and redirects.
WebMatrix.Data.Database db=Database.Open("EA");
try {
Layout = "~/_AdminLayout.cshtml";
// Without a cat value the page shows the lowest category id, e.g. ids 3, 5 and 9 give 3.
var category=db.QueryValue("select min(id) from EA_categories");

if(!Request.QueryString["cat"].IsEmpty()){
// A non-numeric cat makes int.Parse throw before any further query runs; the finally still closes
// the connection.
category=int.Parse(Request.QueryString["cat"]);
}

var category_row=db.QuerySingle("select * from EA_categories where id=@0 ",category);

// Checked before the general POST branch, and Response.Redirect ends the response, so a delete
// post never falls through to the insert/update code below.
if(IsPost && !Request.Form["del"].IsEmpty()){
// Throws when the posted anti-forgery token does not match, so nothing is deleted.
AntiForgery.Validate();
db.Execute("delete from  EA_category_inputs where id=@0 ",Request.Form["del"]);
Response.Redirect("~/admin/index?cat="+category);
}


if(IsPost){
AntiForgery.Validate();
// The edit id is read from the page URL rather than the form: the edit form posts to its own URL,
// which still carries edit=id, so saving from an edit link updates that row instead of inserting.
if(!Request.QueryString["edit"].IsEmpty()){
db.Execute("update EA_category_inputs  set input_title=@0,input_type=@1,input_default=@2,input_order=@3 where id=@4 ",Request.Form["input_title"],Request.Form["input_type"],Request.Form["input_default"],Request.Form["input_order"],Request.QueryString["edit"]);
}else {
// New inputs are attached to the category currently shown.
db.Execute("insert into EA_category_inputs (input_title,input_type,input_default,input_order,category_id) values (@0,@1,@2,@3,@4) ", Request.Form["input_title"],Request.Form["input_type"],Request.Form["input_default"],Request.Form["input_order"],category);

}
// Redirecting after the write makes a browser refresh repeat a GET rather than the insert or
// update, and cat keeps the same category selected.
Response.Redirect("~/admin/index?cat="+category);
}

// Values for a blank add form: empty title and default, type text, order 1.
var input_title="";
var input_type="text";
var input_default="";
var input_order=1;
if(!Request.QueryString["edit"].IsEmpty()){
// Loads the row being edited so the form shows its current values; a save from that form then
// takes the update branch above.
var input=db.QuerySingle("select * from EA_category_inputs where id=@0",Request.QueryString["edit"] );	
input_title=input.input_title;
input_type=input.input_type;
input_default=input.input_default;
input_order=input.input_order;

}

WriteLiteral("\r\n\r\n<br />\r\n<h2");

WriteLiteral(" style=\"color:#000;\"");

// The Arabic heading reads as a title for managing component properties; the labels further down
// are "save", "edit" and "delete".
WriteLiteral(">إدارة خصائص مكونات البنية المؤسسية</h2>\r\n<p>المكونات</p>\r\n    <form>\r\n        <select");

WriteLiteral(" name=\"cat\"");

WriteLiteral(" onchange=\"this.form.submit()\"");

WriteLiteral(">\r\n");

// Category picker: a GET form that submits on change, so choosing an option reloads the page with
// cat set to that id.
foreach(var cat in db.Query("select * from ea_categories")){

WriteLiteral("                <option");

WriteAttribute("value", Tuple.Create(" value=\"", 2106), Tuple.Create("\"", 2121)
, Tuple.Create(Tuple.Create("", 2114), Tuple.Create<System.Object, System.Int32>(cat.id
, 2114), false)
);

WriteLiteral(" ");

// Marks the option of the category being shown as selected.
if(cat.id==category){

WriteLiteral(" ");

WriteLiteral("selected");

}

WriteLiteral(">");

Write(cat.title);

WriteLiteral("</option>\r\n");

}

WriteLiteral("\r\n        </select>\r\n    </form>\r\n    <div");

WriteLiteral(" class=\"panel\"");

WriteLiteral(">\r\n        <form");

WriteLiteral(" method=\"post\"");

WriteLiteral(">");

// Emits the token field that AntiForgery.Validate checks on the save POST.
Write(AntiForgery.GetHtml());

WriteLiteral("\r\n            <table>\r\n                <tr><td");

WriteLiteral(" style=\"width:15%;\"");

WriteLiteral("><label>input title</label></td><td><input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"input_title\"");

WriteLiteral(" class=\"form-control\"");

WriteAttribute("value", Tuple.Create(" value=\"", 2455), Tuple.Create("\"", 2475)
, Tuple.Create(Tuple.Create("", 2463), Tuple.Create<System.Object, System.Int32>(input_title
, 2463), false)
);

WriteLiteral(" required /></td></tr>\r\n                <tr>\r\n                    <td><label>input type</label></td>\r\n" +
"                    <td>\r\n                        <select");

WriteLiteral(" id=\"input_type\"");

WriteLiteral(" name=\"input_type\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" required>\r\n                            <option");

WriteLiteral(" value=\"text\"");

WriteLiteral(">text</option>\r\n                            <option");

WriteLiteral(" value=\"check\"");

WriteLiteral(">check</option>\r\n                            <option");

WriteLiteral(" value=\"select\"");

WriteLiteral(">select</option>\r\n                            <option");

WriteLiteral(" value=\"multi_select\"");

WriteLiteral(">multi select</option>\r\n                            <option");

WriteLiteral(" value=\"textarea\"");

WriteLiteral(">textarea</option>\r\n                            <option");

WriteLiteral(" value=\"date\"");

WriteLiteral(">date</option>\r\n                            <option");

WriteLiteral(" value=\"number\"");

WriteLiteral(">number</option>\r\n                            ");

WriteLiteral("\r\n                            <option");

WriteLiteral(" value=\"assessment\"");

WriteLiteral(">assessment</option>\r\n                            <option");

WriteLiteral(" value=\"list\"");

WriteLiteral(">list</option>\r\n                            <option");

WriteLiteral(" value=\"chain\"");

WriteLiteral(">chain</option>\r\n                        </select>\r\n                    </td>\r\n" +
"                </tr>\r\n                <tr><td><label>input default</label></td><td><textarea");

WriteLiteral(" name=\"input_default\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(">");

Write(input_default);

WriteLiteral("</textarea></td></tr>\r\n                <tr><td><label>input order</label></td><td><input");

WriteLiteral(" type=\"number\"");

WriteLiteral(" name=\"input_order\"");

WriteLiteral(" class=\"form-control\"");

WriteAttribute("value", Tuple.Create(" value=\"", 3820), Tuple.Create("\"", 3840)
, Tuple.Create(Tuple.Create("", 3828), Tuple.Create<System.Object, System.Int32>(input_order
, 3828), false)
);

WriteLiteral(" required /></td></tr>\r\n                <tr>\r\n                    <td></td>\r\n" +
"                    <td>\r\n                       \r\n                            <input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral(" value=\"حفظ\"");

WriteLiteral(" />\r\n                       \r\n                    </td>\r\n                </tr>\r\n" +
"            </table>\r\n            <script>\r\n                document.getElementById(\"input_type\").value=\"");

// No option is marked selected in the markup, so this script sets the select to the stored type
// after render; JavaScriptStringEncode keeps the value inside the quoted script string.
WriteLiteral(HttpUtility.JavaScriptStringEncode(input_type));

WriteLiteral("\";\r\n            </script>\r\n        </form>\r\n    </div>");

WriteLiteral("\r\n\r\n\r\n\r\n<table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n    <tr>\r\n        <th>input title</th>\r\n        <th>input type</th>\r\n    " +
"    <th>input default</th>\r\n        <th>input order</th>\r\n  " +
"      <th></th>\r\n        <th></th>\r\n    </tr>\r\n\r\n");

            
            #line 24 "admin\index.cshtml"
  
// One table row per input of the category, sorted by input_order. Each row has an edit link back
// to this page and a small delete form.
foreach(var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order  ",category)){
    

            
            #line default
            #line hidden
WriteLiteral("        <tr>\r\n            <td>");

            
            #line 26 "admin\index.cshtml"
           Write(input.input_title);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td>");

            
            #line 27 "admin\index.cshtml"
           Write(input.input_type);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td>");

            
            #line 28 "admin\index.cshtml"
           Write(input.input_default);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td>");

            
            #line 29 "admin\index.cshtml"
           Write(input.input_order);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td><a");

// Edit link keeps the current category and adds edit=input id, which prefills the form and
// switches the save to an update.
WriteAttribute("href", Tuple.Create(" href=\"", 4848), Tuple.Create("\"", 4889)
, Tuple.Create(Tuple.Create("", 4855), Tuple.Create("index?cat=", 4855), true)
            
            #line 31 "admin\index.cshtml"
                                              , Tuple.Create(Tuple.Create("", 4865), Tuple.Create<System.Object, System.Int32>(category
, 4865), false)

#line default
#line hidden
, Tuple.Create(Tuple.Create("", 4874), Tuple.Create("&edit=", 4874), true)
            
            #line 31 "admin\index.cshtml"
                                                             , Tuple.Create(Tuple.Create("", 4880), Tuple.Create<System.Object, System.Int32>(input.id
, 4880), false)

#line default
#line hidden
);

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral(">تعديل</a></td>\r\n            <td><form");

WriteLiteral(" method=\"post\"");

// The delete form posts to index?cat=category without edit, so the redirect after deletion returns
// to the same category with a blank form.
WriteAttribute("action", Tuple.Create(" action=\"", 4949), Tuple.Create("\"", 4989)
, Tuple.Create(Tuple.Create("", 4956), Tuple.Create("index?cat=", 4956), true)
            
            #line 32 "admin\index.cshtml"
                                              , Tuple.Create(Tuple.Create("", 4966), Tuple.Create<System.Object, System.Int32>(category
, 4966), false)

#line default
#line hidden
);

WriteLiteral(">");

// Each delete form carries its own anti-forgery token, because the delete branch validates it
// separately.
Write(AntiForgery.GetHtml());

WriteLiteral("<input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"del\"");

// The row id sent as del; the delete statement matches on this id alone.
WriteAttribute("value", Tuple.Create(" value=\"", 4975), Tuple.Create("\"", 4989)
            
            #line 32 "admin\index.cshtml"
                                                             , Tuple.Create(Tuple.Create("", 4980), Tuple.Create<System.Object, System.Int32>(input.id
, 4980), false)

#line default
#line hidden
);

WriteLiteral(" /><button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral(">حذف</button></form></td>\r\n\r\n        </tr>\r\n");

            
            #line 35 "admin\index.cshtml"
    
}

            
            #line default
            #line hidden
// Closes the list table; the finally block then closes the database connection.
WriteLiteral("\r\n\r\n</table>");

} finally { db.Close(); }
        }
    }
}
