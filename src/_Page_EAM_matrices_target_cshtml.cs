/*
 * Renders a matrix for the category relation whose id arrives in the "cat" query parameter. All
 * data is read from the "EA" database before any markup is written, and the finally block closes
 * the connection even if rendering throws. Rows are the components of the relation's first
 * category, columns those of its second, and each cell is a div whose id encodes its row and
 * column component ids. A script after the table defines a hover highlighter and then colours the
 * cell of every stored component pair, so the cells must be written before the script for its
 * selectors to find them.
 */
#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
    
    #line default
    #line hidden
    using System.IO;
    using WebMatrix.Data;
    
    public class _Page_EAM_matrices_target_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_matrices_target_cshtml()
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

            #line 3 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"

            // Opened before the try, so the finally block that closes it runs only once the open
            // has succeeded.
            var db = Database.Open("EA");
            try {

            var cat = Request.QueryString["cat"];

            // The cat query-string value is the id of a categories relation. If it is not, relation
            // is null and the matrix below is empty.
            var relation = db.QuerySingle("select * from ea_categories_relations where id=@0",cat);

            // The null-conditional access yields null when no relation matched, so the title and
            // component queries still run, with a null parameter, instead of throwing.
            var cat1 = db.QueryValue("select title from ea_categories where id =@0",(object)relation?.category1);

            var cat2 = db.QueryValue("select title from ea_categories where id =@0", (object)relation?.category2);

            var components1= db.Query("select id,name from ea_components where category_id=@0", (object)relation?.category1);

            var components2 = db.Query("select id,name from ea_components where category_id=@0", (object)relation?.category2);

            // This query filters on the raw cat value, not on relation.id. Pairs whose target is 6
            // are left out here, so their cells stay uncoloured.
            var relations = db.Query("select component1,component2 from ea_components_relations where categories_relation_id=@0 and target!=6", cat);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<table");

WriteLiteral(" class=\"matrix\"");

WriteLiteral(">\r\n    <tr>\r\n        <th");

WriteLiteral(" scope=\"row\"");

WriteLiteral(" style=\"z-index:222;\"");

WriteLiteral(">\r\n            <h1");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">مصفوفة ");

#line 36 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
         // Write HTML-encodes the value, unlike the WriteLiteral calls around it.
         Write(cat1);

            
            #line default
            #line hidden
WriteLiteral(" / ");

#line 36 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
                               Write(cat2);

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n        </th>\r\n");


            
            #line 38 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
             // Header row: one column per component of the second category, in the order the query
             // returns them. The inner cell loop below walks the same sequence, so cells line up
             // under these headers.
             foreach (var component2 in components2)
            {

            
            #line default
            #line hidden
WriteLiteral("                <th");

WriteLiteral(" style=\"writing-mode: vertical-lr;text-orientation:mixed;\"");

// Produces id="th_{id}", e.g. th_7 for component 7, which highlight() looks up by that id.
WriteAttribute("id", Tuple.Create(" id=\"", 1090), Tuple.Create("\"", 1107)
            , Tuple.Create(Tuple.Create("", 1095), Tuple.Create("th_", 1095), true)
            , Tuple.Create(Tuple.Create("", 1098), Tuple.Create<System.Object, System.Int32>(component2.id
            , 1098), false)
            );

WriteLiteral(">");

#line 40 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
                                                                 Write(component2.name);

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n");


#line 41 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"

            }

            
            #line default
            #line hidden
WriteLiteral("    </tr>\r\n");


#line 44 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
     // One row per component of the first category; its row header also gets a th_{id} id, so
     // highlight() can mark both the row and the column of a cell.
     foreach (var component1 in components1)
    {

            
            #line default
            #line hidden
WriteLiteral("                <tr>\r\n                    <th");

WriteLiteral(" scope=\"row\"");

WriteAttribute("id", Tuple.Create("  id=\"", 1265), Tuple.Create("\"", 1283)
            , Tuple.Create(Tuple.Create("", 1271), Tuple.Create("th_", 1271), true)
            , Tuple.Create(Tuple.Create("", 1274), Tuple.Create<System.Object, System.Int32>(component1.id
            , 1274), false)
            );

WriteLiteral(">");

#line 47 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
                                                       Write(component1.name);

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n");


#line 48 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
                     foreach (var component2 in components2)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <td><div");

// Gives the cell id check-{row id}-{column id}, e.g. check-3-7 for row component 3 and column
// component 7. The script after the table builds the same pattern to find the cell.
WriteAttribute("id", Tuple.Create("  id=\"", 1415), Tuple.Create("\"", 1450)
            , Tuple.Create(Tuple.Create("", 1421), Tuple.Create("check-", 1421), true)
            , Tuple.Create(Tuple.Create("", 1427), Tuple.Create<System.Object, System.Int32>(component1.id
            , 1427), false)
            , Tuple.Create(Tuple.Create("", 1438), Tuple.Create("-", 1438), true)
            , Tuple.Create(Tuple.Create("", 1439), Tuple.Create<System.Object, System.Int32>(component2.id
            , 1439), false)
            );

// Hovering the cell above calls highlight(3,7), which lights the headers th_3 and th_7.
WriteAttribute("onmouseover", Tuple.Create(" onmouseover=\"", 1451), Tuple.Create("\"", 1495)
            , Tuple.Create(Tuple.Create("", 1465), Tuple.Create("highlight(", 1465), true)
            , Tuple.Create(Tuple.Create("", 1475), Tuple.Create<System.Object, System.Int32>(component1.id
            , 1475), false)
            , Tuple.Create(Tuple.Create("", 1484), Tuple.Create(",", 1484), true)
            , Tuple.Create(Tuple.Create("", 1485), Tuple.Create<System.Object, System.Int32>(component2.id
            , 1485), false)
            , Tuple.Create(Tuple.Create("", 1494), Tuple.Create(")", 1494), true)
            );

WriteLiteral(" style=\"width:20px;height:20px;border:1px solid #eee;\"");

WriteLiteral(" ></div></td>\r\n");


#line 50 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                </tr>\r\n");


#line 52 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"

    }

            
            #line default
            #line hidden
// highlight first greys every th on the page, then whitens the two headers for the hovered cell,
// so only one pair stays lit at a time. The $ calls need jQuery on the page.
WriteLiteral("</table>\r\n\r\n<script>\r\n    function highlight(a, b) {\r\n       // alert(\"\" + a + \"b\");" +
"\r\n        $(\"th\").css(\"background-color\", \"#eee\");\r\n        $(\"#th_\" + a).css(\"b" +
"ackground-color\", \"#fff\");\r\n        $(\"#th_\" + b).css(\"background-color\", \"#fff\")" +
";\r\n    }\r\n");


#line 65 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
         // Emits one jQuery statement per stored pair, e.g. $("#check-3-7") coloured green. A pair
         // whose components are not both in this matrix matches no element and changes nothing.
         foreach (var rel in relations)
        {
            

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("$(\"#check-");

#line 68 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
                          Write(rel.component1);

            
            #line default
            #line hidden
WriteLiteral("-");

#line 68 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
                                                 Write(rel.component2);

            
            #line default
            #line hidden
WriteLiteral("\").css(\"background-color\", \"#4CAF50\");");

WriteLiteral("\r\n");


#line 69 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
        }

            
            #line default
            #line hidden
// Ends the script block; the finally that follows closes the database connection.
WriteLiteral("</script>\r\n");


#line 71 "C:\Projects\ea_collaborate_project\EAcollaborate\EAM\matrices\target.cshtml"
   } finally { db.Close(); }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
