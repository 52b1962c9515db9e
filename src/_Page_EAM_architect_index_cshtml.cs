/*
 * Builds a page of three panels from the EA database. The first panel holds four accordion
 * sections: group 5, then groups 1 to 4 under a first heading, the same groups 1 to 4 again under
 * a second heading, and group 6. Each group becomes a button, followed by a list of that group's
 * top-level categories as links. Links in the first two sections call getComponents_baseline, and
 * links in the last two call getComponents_target. Either function loads that category's
 * components into panel2, empties panel3 and highlights the clicked link. One connection, opened
 * at the start, serves every query and is closed after the last output is written.
 */
namespace ASP
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    #line 3 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
    
    #line default
    #line hidden
    
    /// <summary>
    /// A WebPage subclass whose only member, Execute, writes the whole response body in document
    /// order as it runs.
    /// </summary>
    public class _Page_EAM_architect_index_cshtml : System.Web.WebPages.WebPage
    {
        /// <summary>
        /// Steps must stay in this order: the connection is opened before any query, each section's
        /// markup is written as its rows are read, and the connection is closed only after the
        /// inline script has been written.
        /// </summary>
        public override void Execute()
        {
            
            #line 1 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
            
  
    // The markup written below becomes the body placed inside _Layout.cshtml, so it contains no
    // html, head or body elements of its own.
    Layout = "_Layout.cshtml";
    // Database.Open looks up the connection named EA. The single db instance is shared by all
    // eight group and category queries below, so it must stay open until the final Close.
    var db = Database.Open("EA");

            
            #line default
            #line hidden
	
	// panel1 wraps every accordion section; its inner content div follows.
	WriteLiteral("\r\n<div");

	WriteLiteral(" class=\"panel1\"");

	WriteLiteral(">\r\n    <div");

	
	#line 77 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
            WriteLiteral(" class=\"content\"");

	
	#line default
	#line hidden
	// The opening br comes before the first accordion button.
	WriteLiteral(">\r\n        <br />\r\n");

	
	#line 79 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
         // The in-list holds only id 5, so this loop runs once if that group row exists and not at
         // all if it does not. With no row, this section writes neither a button nor a panel.
         foreach (var group in db.Query("select * from ea_groups where id in (5) order by group_order asc ")) {
	
	#line default
	#line hidden
	WriteLiteral("            <button");

	WriteLiteral(" class=\"accordion\"");

	WriteLiteral(">&nbsp;<i");

	// Builds the icon's class from the fixed "las" followed by a space and group.icon. For
	// example, an icon value of "la-cube" gives class="las la-cube".
	WriteAttribute("class", Tuple.Create(" class=\"", 311), Tuple.Create("\"", 334)
	, Tuple.Create(Tuple.Create("", 319), Tuple.Create("las", 319), true)
	, Tuple.Create(Tuple.Create(" ", 322), 
#line 81 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                       Tuple.Create<System.Object, System.Int32>(group.icon
, 323), false)
	);
	WriteLiteral("></i>&nbsp; ");

	
	#line 81 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                      // The group name is written with Write, which
                                                                                                                      // HTML-encodes the value, so markup stored in
                                                                                                                      // group_name appears as text.
                                                                                                                      Write(group.group_name);

	
	#line default
	#line hidden
	WriteLiteral("</button>\r\n");

	// The accordion_panel div directly follows its button. The script only toggles the active
	// class on the buttons, so this panel's visibility depends on that class and its position
	// after the button.
	WriteLiteral("            <div");

	WriteLiteral(" class=\"accordion_panel\"");

	WriteLiteral(">\r\n                <ul>\r\n");

	
	#line 84 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                      
                        // Only top-level categories (parent=0) of this group are listed, ordered
                        // by list_order. group.id is passed as the @0 parameter rather than
                        // joined into the SQL text. A group with no categories renders an empty
                        // list.
                        var categories = db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id);
                        // Writes one li per category row, in list_order order.
                        foreach (var category in categories)
                        {

	
	#line default
	#line hidden
	WriteLiteral("                        <li><a");

	WriteLiteral(" href=\"#\"");

	// The id is "mainlink-" + category.id + "-baseline"; category 12, for example, gives
	// mainlink-12-baseline. getComponents_baseline rebuilds this exact string to find the link to
	// highlight, so the two must match.
	WriteAttribute("id", Tuple.Create(" id=\"", 663), Tuple.Create("\"", 693)
	, Tuple.Create(Tuple.Create("", 668), Tuple.Create("mainlink-", 668), true)
, 
#line 88 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
Tuple.Create(Tuple.Create("", 677), Tuple.Create<System.Object, System.Int32>(category.id
, 677), false)
	, Tuple.Create(Tuple.Create("", 684), Tuple.Create("-baseline", 684), true)
);

	// main-link is the class the script uses to clear main-link-active from every link before it
	// marks the new one.
	WriteLiteral(" class=\"main-link\"");

	// The onclick value is the function name with the category id as a bare argument, for example
	// getComponents_baseline(12). This passes the id straight into the cat query string of the
	// loaded page.
	WriteAttribute("onclick", Tuple.Create(" onclick=\"", 712), Tuple.Create("\"", 753)
	, Tuple.Create(Tuple.Create("", 722), Tuple.Create("getComponents_baseline(", 722), true)
, 
#line 88 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                       Tuple.Create(Tuple.Create("", 745), Tuple.Create<System.Object, System.Int32>(category.id
, 745), false)
	, Tuple.Create(Tuple.Create("", 752), Tuple.Create(")", 752), true)
	);
	// Each link's visible text is "- " followed by the category title.
	WriteLiteral(">- ");

	
	#line 88 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                                                                                                                                          // Only title is shown; the encoded value follows the
                                                                                                                                                                                                                                          // dash prefix.
                                                                                                                                                                                                                                          Write(category.title);

	
	#line default
	#line hidden
	WriteLiteral("</a></li>\r\n");

	
	#line 89 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                        }
                          
	
	#line default
	#line hidden
	// Closes the list and the accordion panel even when the category loop wrote nothing, so a
	// group with no categories still gets an empty panel.
	WriteLiteral("                </ul>\r\n            </div>\r\n");

	
	#line 92 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"

        }
	
	#line default
	#line hidden
	// A horizontal rule separates the group 5 section from the first heading.
	WriteLiteral("        <hr />\r\n\r\n        <h2");

	WriteLiteral(" style=\"text-align:center;width:100%;color:#d9efff;\"");

	// This heading introduces the sections whose links use the baseline functions and ids.
	WriteLiteral(">الوضع الحالي</h2>\r\n      \r\n");

	
	#line 96 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
        // Groups 1 to 4 appear in group_order order, not id order. A missing id simply yields
        // fewer buttons.
        foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ")) {
	
	#line default
	#line hidden
	WriteLiteral("            <button");

	WriteLiteral(" class=\"accordion\"");

	WriteLiteral(">&nbsp;<i");

	WriteAttribute("class", Tuple.Create(" class=\"", 1140), Tuple.Create("\"", 1163)
	, Tuple.Create(Tuple.Create("", 1148), Tuple.Create("las", 1148), true)
	, Tuple.Create(Tuple.Create(" ", 1151), 
#line 98 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                       Tuple.Create<System.Object, System.Int32>(group.icon
, 1152), false)
	);
	WriteLiteral("></i>&nbsp; ");

	
	#line 98 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                      Write(group.group_name);

	
	#line default
	#line hidden
	WriteLiteral("</button>\r\n");

	WriteLiteral("            <div");

	WriteLiteral(" class=\"accordion_panel\"");

	WriteLiteral(">\r\n                <ul>\r\n");

	
	#line 101 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                      
                        // This query runs once per group row, so four groups mean four more
                        // queries on the same open connection while the outer result is being
                        // looped over.
                        var categories = db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id);
                        foreach (var category in categories)
                        {

	
	#line default
	#line hidden
	WriteLiteral("                        <li><a");

	WriteLiteral(" href=\"#\"");

	// The same -baseline id scheme as the group 5 section. Because categories are filtered by menu
	// = group id, the two baseline sections list different categories and their ids do not clash.
	WriteAttribute("id", Tuple.Create(" id=\"", 1492), Tuple.Create("\"", 1522)
	, Tuple.Create(Tuple.Create("", 1497), Tuple.Create("mainlink-", 1497), true)
, 
#line 105 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
Tuple.Create(Tuple.Create("", 1506), Tuple.Create<System.Object, System.Int32>(category.id
, 1506), false)
	, Tuple.Create(Tuple.Create("", 1513), Tuple.Create("-baseline", 1513), true)
);

	WriteLiteral(" class=\"main-link\"");

	// Wires the link to getComponents_baseline, matching the -baseline id written just above.
	WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1541), Tuple.Create("\"", 1582)
	, Tuple.Create(Tuple.Create("", 1551), Tuple.Create("getComponents_baseline(", 1551), true)
, 
#line 105 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                       Tuple.Create(Tuple.Create("", 1574), Tuple.Create<System.Object, System.Int32>(category.id
, 1574), false)
	, Tuple.Create(Tuple.Create("", 1581), Tuple.Create(")", 1581), true)
	);
	WriteLiteral(">- ");

	
	#line 105 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                                                                                                                                          Write(category.title);

	
	#line default
	#line hidden
	WriteLiteral("</a></li>\r\n");

	
	#line 106 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                        }
                          
	
	#line default
	#line hidden
	WriteLiteral("                </ul>\r\n            </div>\r\n");

	
	#line 109 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"

        }
	
	#line default
	#line hidden
	// A rule and spacer come before the second heading.
	WriteLiteral("        <hr />\r\n        <br />\r\n        <h2");

	WriteLiteral(" style=\"text-align: center; width: 100%; color: #d9efff;\"");

	// This heading introduces the sections wired to the target functions.
	WriteLiteral(">الوضع المستهدف</h2>\r\n       \r\n");

	
	#line 113 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
        // Re-queries the same groups 1 to 4 as the baseline section. The same buttons and
        // categories therefore appear a second time, differing only in the id suffix and the
        // function called.
        foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ")) {
	
	#line default
	#line hidden
	WriteLiteral("            <button");

	WriteLiteral(" class=\"accordion\"");

	WriteLiteral(">&nbsp;<i");

	WriteAttribute("class", Tuple.Create(" class=\"", 1991), Tuple.Create("\"", 2014)
	, Tuple.Create(Tuple.Create("", 1999), Tuple.Create("las", 1999), true)
	, Tuple.Create(Tuple.Create(" ", 2002), 
#line 115 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                       Tuple.Create<System.Object, System.Int32>(group.icon
, 2003), false)
	);
	WriteLiteral("></i>&nbsp; ");

	
	#line 115 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                      Write(group.group_name);

	
	#line default
	#line hidden
	WriteLiteral("</button>\r\n");

	WriteLiteral("            <div");

	WriteLiteral(" class=\"accordion_panel\"");

	WriteLiteral(">\r\n                <ul>\r\n");

	
	#line 118 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                      
                        // Same category query as in the baseline sections, again run once per
                        // group.
                        var categories = db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id);
                        foreach (var category in categories)
                        {
                        
	
	#line default
	#line hidden
	WriteLiteral("                        <li><a");

	WriteLiteral(" href=\"#\"");

	// The -target suffix keeps these ids distinct from the baseline copies of the same categories.
	// Category 12 is mainlink-12-target here and mainlink-12-baseline above, so highlighting one
	// never matches the other.
	WriteAttribute("id", Tuple.Create(" id=\"", 2343), Tuple.Create("\"", 2371)
	, Tuple.Create(Tuple.Create("", 2348), Tuple.Create("mainlink-", 2348), true)
, 
#line 122 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
Tuple.Create(Tuple.Create("", 2357), Tuple.Create<System.Object, System.Int32>(category.id
, 2357), false)
	, Tuple.Create(Tuple.Create("", 2364), Tuple.Create("-target", 2364), true)
);

	WriteLiteral(" class=\"main-link\"");

	// Wires the link to getComponents_target, which loads components_target.cshtml and builds a
	// -target id to highlight.
	WriteAttribute("onclick", Tuple.Create(" onclick=\"", 2390), Tuple.Create("\"", 2429)
	, Tuple.Create(Tuple.Create("", 2400), Tuple.Create("getComponents_target(", 2400), true)
, 
#line 122 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                     Tuple.Create(Tuple.Create("", 2421), Tuple.Create<System.Object, System.Int32>(category.id
, 2421), false)
	, Tuple.Create(Tuple.Create("", 2428), Tuple.Create(")", 2428), true)
	);
	WriteLiteral(">- ");

	
	#line 122 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                                                                                                                                      Write(category.title);

	
	#line default
	#line hidden
	WriteLiteral("</a></li>\r\n");

	
	#line 123 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                        }
                          
	
	#line default
	#line hidden
	WriteLiteral("                </ul>\r\n            </div>\r\n");

	
	#line 126 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"

        }
	
	#line default
	#line hidden
	// A rule separates the target groups from group 6.
	WriteLiteral("        <hr />\r\n\r\n");

	
	#line 128 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
        // Group 6 alone, written after the target section and wired to the target functions; like
        // group 5, it writes nothing if the row is absent.
        foreach (var group in db.Query("select * from ea_groups where id in (6) order by group_order asc ")) {
	
	#line default
	#line hidden
	WriteLiteral("            <button");

	WriteLiteral(" class=\"accordion\"");

	WriteLiteral(">&nbsp;<i");

	WriteAttribute("class", Tuple.Create(" class=\"", 2719), Tuple.Create("\"", 2742)
	, Tuple.Create(Tuple.Create("", 2727), Tuple.Create("las", 2727), true)
	, Tuple.Create(Tuple.Create(" ", 2730), 
#line 130 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                       Tuple.Create<System.Object, System.Int32>(group.icon
, 2731), false)
	);
	WriteLiteral("></i>&nbsp; ");

	
	#line 130 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                      Write(group.group_name);

	
	#line default
	#line hidden
	WriteLiteral("</button>\r\n");

	WriteLiteral("            <div");

	WriteLiteral(" class=\"accordion_panel\"");

	WriteLiteral(">\r\n                <ul>\r\n");

	
	#line 133 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                      
                        var categories = db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id);
                        foreach (var category in categories)
                        {

	
	#line default
	#line hidden
	WriteLiteral("                        <li><a");

	WriteLiteral(" href=\"#\"");

	// Uses the -target suffix, so getComponents_target can find and highlight these links.
	WriteAttribute("id", Tuple.Create(" id=\"", 3071), Tuple.Create("\"", 3099)
	, Tuple.Create(Tuple.Create("", 3076), Tuple.Create("mainlink-", 3076), true)
, 
#line 137 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
Tuple.Create(Tuple.Create("", 3085), Tuple.Create<System.Object, System.Int32>(category.id
, 3085), false)
	, Tuple.Create(Tuple.Create("", 3092), Tuple.Create("-target", 3092), true)
);

	WriteLiteral(" class=\"main-link\"");

	// Calls getComponents_target with this category's id.
	WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3118), Tuple.Create("\"", 3157)
	, Tuple.Create(Tuple.Create("", 3128), Tuple.Create("getComponents_target(", 3128), true)
, 
#line 137 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                     Tuple.Create(Tuple.Create("", 3149), Tuple.Create<System.Object, System.Int32>(category.id
, 3149), false)
	, Tuple.Create(Tuple.Create("", 3156), Tuple.Create(")", 3156), true)
	);
	WriteLiteral(">- ");

	
	#line 137 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                                                                                                                                                                                                                                      Write(category.title);

	
	#line default
	#line hidden
	WriteLiteral("</a></li>\r\n");

	
	#line 138 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
                        }
                          
	
	#line default
	#line hidden
	WriteLiteral("                </ul>\r\n            </div>\r\n");

	
	#line 141 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"

        }
	
	#line default
	#line hidden
	// Closes panel1, then opens panel2.
	WriteLiteral("\r\n\r\n    </div>\r\n</div>\r\n<div");

	WriteLiteral(" class=\"panel2\"");

	WriteLiteral(">\r\n    <div");

	WriteLiteral(" class=\"content\"");

	// panel2 starts empty and is filled only when a category link's function loads a components
	// page into it.
	WriteLiteral(" id=\"panel2\"");

	WriteLiteral("></div>\r\n</div>\r\n<div");

	WriteLiteral(" class=\"panel3\"");

	WriteLiteral(">\r\n    <div");

	WriteLiteral(" class=\"content\"");

	// panel3 starts empty and is reset by loading empty.cshtml on every category click.
	WriteLiteral(" id=\"panel3\"");

	// Both functions do the same steps: set relations_category to 0, load empty.cshtml into
	// panel3, load the components page with ?cat=id into panel2, remove main-link-active from all
	// links, and add it to the link with the matching suffixed id. The loads are asynchronous, so
	// the highlight changes before the new content arrives. The script comes after the markup, so
	// getElementsByClassName already finds every accordion button when it runs. Each button's
	// click handler clears active from all buttons and then sets it on the clicked one, so at most
	// one button is active at a time.
	WriteLiteral(">\r\n\r\n    </div>\r\n</div>\r\n<script>\r\n\r\n    function getComponents_baseline(id) {\r\n        relations_category = 0;\r\n        $(\"#panel3\").load(\"empty.cshtml\");\r\n        $(\"#panel2\").load(\"components_baseline.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeClass(\"main-link-active\");\r\n        $(\"#mainlink-\" + id+\"-baseline\").addClass(\"main-link-active\");\r\n\r\n    }\r\n\r\n    function getComponents_target(id) {\r\n        relations_category = 0;\r\n        $(\"#panel3\").load(\"empty.cshtml\");\r\n        $(\"#panel2\").load(\"components_target.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeClass(\"main-link-active\");\r\n        $(\"#mainlink-\" + id + \"-target\").addClass(\"main-link-active\");\r\n\r\n    }\r\n\r\n   \r\n    var acc = document.getElementsByClassName(\"accordion\");\r\n    var i;\r\n\r\n    for (i = 0; i < acc.length; i++) {\r\n\r\n        acc[i].addEventListener(\"click\", function () {\r\n            $(\".accordion\").removeClass(\"active\");\r\n            this.classList.add(\"active\");\r\n        });\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n");

	
	#line 262 "D:\NET PROJECTS\mylib\EAM\architect\index.cshtml"
     
            // Closes the connection opened at the top, once every query above has been read and
            // all markup and the script have been written.
            db.Close();
        
	
	#line default
	#line hidden
	
    }
}
}
