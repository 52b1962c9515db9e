namespace ASP
{
	using System;
	using System.IO;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.WebPages;
	using System.Web.WebPages.Html;
	using System.Linq;
	
	#line 7 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
	using WebMatrix.Data;
	
	#line default
	#line hidden
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.WebPages", "3.2.7.0")]
	public class _Page_EAM_diagrams_index_cshtml : System.Web.WebPages.WebPage
	{
public override void Execute()
{


	Layout = "_Layout.cshtml"; 
	
	

#line default
#line hidden
	
WriteLiteral("\r\n");




#line 5 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
 var db = Database.Open("EA");
 try {

#line default
#line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"panel1\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content\"");

WriteLiteral(">\r\n        <br />\r\n");



#line 13 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
         foreach (var group in db.Query("select * from ea_groups where id in (5) order by group_order asc ")) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 311), Tuple.Create("\"", 334)
, Tuple.Create(Tuple.Create("", 319), Tuple.Create("las", 319), true)
, Tuple.Create(Tuple.Create(" ", 322), Tuple.Create<System.Object, System.Int32>(group.icon
, 323), false)
);

WriteLiteral("></i>&nbsp; ");



#line 14 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                               Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");



#line 17 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 663), Tuple.Create("\"", 693)
, Tuple.Create(Tuple.Create("", 668), Tuple.Create("mainlink-", 668), true)
, Tuple.Create(Tuple.Create("", 677), Tuple.Create<System.Object, System.Int32>(category.id
, 677), false)
, Tuple.Create(Tuple.Create("", 684), Tuple.Create("-baseline", 684), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 712), Tuple.Create("\"", 751)
, Tuple.Create(Tuple.Create("", 722), Tuple.Create("getDiagrams_baseline(", 722), true)
, Tuple.Create(Tuple.Create("", 743), Tuple.Create<System.Object, System.Int32>(category.id
, 743), false)
, Tuple.Create(Tuple.Create("", 750), Tuple.Create(")", 750), true)
);

WriteLiteral(">- ");



#line 18 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                                                                                                                                                                                                Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");



#line 19 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                    }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");



#line 22 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <hr />\r\n\r\n        <h2");

WriteLiteral(" style=\"text-align:center;width:100%;color:#d9efff;\"");

WriteLiteral(">الوضع الحالي</h2>\r\n\r\n");



#line 26 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
         foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ")) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1132), Tuple.Create("\"", 1155)
, Tuple.Create(Tuple.Create("", 1140), Tuple.Create("las", 1140), true)
, Tuple.Create(Tuple.Create(" ", 1143), Tuple.Create<System.Object, System.Int32>(group.icon
, 1144), false)
);

WriteLiteral("></i>&nbsp; ");



#line 27 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                               Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");



#line 30 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1484), Tuple.Create("\"", 1514)
, Tuple.Create(Tuple.Create("", 1489), Tuple.Create("mainlink-", 1489), true)
, Tuple.Create(Tuple.Create("", 1498), Tuple.Create<System.Object, System.Int32>(category.id
, 1498), false)
, Tuple.Create(Tuple.Create("", 1505), Tuple.Create("-baseline", 1505), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1533), Tuple.Create("\"", 1572)
, Tuple.Create(Tuple.Create("", 1543), Tuple.Create("getDiagrams_baseline(", 1543), true)
, Tuple.Create(Tuple.Create("", 1564), Tuple.Create<System.Object, System.Int32>(category.id
, 1564), false)
, Tuple.Create(Tuple.Create("", 1571), Tuple.Create(")", 1571), true)
);

WriteLiteral(">- ");



#line 31 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                                                                                                                                                                                                Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");



#line 32 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                    }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");



#line 35 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <hr />\r\n        <br />\r\n        <h2");

WriteLiteral(" style=\"text-align: center; width: 100%; color: #d9efff;\"");

WriteLiteral(">الوضع المستهدف</h2>\r\n\r\n");



#line 39 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
         foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ")) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1974), Tuple.Create("\"", 1997)
, Tuple.Create(Tuple.Create("", 1982), Tuple.Create("las", 1982), true)
, Tuple.Create(Tuple.Create(" ", 1985), Tuple.Create<System.Object, System.Int32>(group.icon
, 1986), false)
);

WriteLiteral("></i>&nbsp; ");



#line 40 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                               Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");



#line 43 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 2326), Tuple.Create("\"", 2354)
, Tuple.Create(Tuple.Create("", 2331), Tuple.Create("mainlink-", 2331), true)
, Tuple.Create(Tuple.Create("", 2340), Tuple.Create<System.Object, System.Int32>(category.id
, 2340), false)
, Tuple.Create(Tuple.Create("", 2347), Tuple.Create("-target", 2347), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 2373), Tuple.Create("\"", 2410)
, Tuple.Create(Tuple.Create("", 2383), Tuple.Create("getDiagrams_target(", 2383), true)
, Tuple.Create(Tuple.Create("", 2402), Tuple.Create<System.Object, System.Int32>(category.id
, 2402), false)
, Tuple.Create(Tuple.Create("", 2409), Tuple.Create(")", 2409), true)
);

WriteLiteral(">- ");



#line 44 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                                                                                                                                                                                                Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");



#line 45 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                    }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");



#line 48 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <hr />\r\n\r\n");



#line 51 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
         foreach (var group in db.Query("select * from ea_groups where id in (6) order by group_order asc ")) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 2700), Tuple.Create("\"", 2723)
, Tuple.Create(Tuple.Create("", 2708), Tuple.Create("las", 2708), true)
, Tuple.Create(Tuple.Create(" ", 2711), Tuple.Create<System.Object, System.Int32>(group.icon
, 2712), false)
);

WriteLiteral("></i>&nbsp; ");



#line 52 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                               Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");



#line 55 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 3052), Tuple.Create("\"", 3080)
, Tuple.Create(Tuple.Create("", 3057), Tuple.Create("mainlink-", 3057), true)
, Tuple.Create(Tuple.Create("", 3066), Tuple.Create<System.Object, System.Int32>(category.id
, 3066), false)
, Tuple.Create(Tuple.Create("", 3073), Tuple.Create("-target", 3073), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3099), Tuple.Create("\"", 3136)
, Tuple.Create(Tuple.Create("", 3109), Tuple.Create("getDiagrams_target(", 3109), true)
, Tuple.Create(Tuple.Create("", 3128), Tuple.Create<System.Object, System.Int32>(category.id
, 3128), false)
, Tuple.Create(Tuple.Create("", 3135), Tuple.Create(")", 3135), true)
);

WriteLiteral(">- ");



#line 56 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                                                                                                                                                                                                                                                                Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");



#line 57 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
                    }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");



#line 60 "C:\Codes\UPDATES3-EA\EA\EAM\Views\diagrams\index.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <hr />\r\n        <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteLiteral(" class=\"las la-edit\"");

WriteLiteral("></i>&nbsp; تصميم حر</button>\r\n        <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n            <ul>\r\n\r\n                <li><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"mainlink-1-custom\"");

WriteLiteral(" class=\"main-link\"");

WriteLiteral(" onclick=\"getDiagrams_custom(1)\"");

WriteLiteral(">- تصاميم عامة</a></li>\r\n                <li><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"mainlink-2-custom\"");

WriteLiteral(" class=\"main-link\"");

WriteLiteral(" onclick=\"getDiagrams_custom(2)\"");

WriteLiteral(">- هياكل تنظيمية</a></li>\r\n                <li><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"mainlink-3-custom\"");

WriteLiteral(" class=\"main-link\"");

WriteLiteral(" onclick=\"getDiagrams_custom(3)\"");

WriteLiteral(">- خرائط ذهنية</a></li>\r\n            </ul>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n<div" +
"");

WriteLiteral(" class=\"panel2\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content\"");

WriteLiteral(" id=\"panel2\"");

WriteLiteral("></div>\r\n</div>\r\n<div");

WriteLiteral(" class=\"panel3\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content\"");

WriteLiteral(" id=\"panel3\"");

WriteLiteral(">\r\n\r\n    </div>\r\n</div>\r\n<script>\r\n\r\n    function getDiagrams_baseline(id) {\r\n        " +
"relations_category = 0;\r\n        $(\"#panel3\").load(\"empty.cshtml\");\r\n        $(\"" +
"#panel2\").load(\"diagrams_baseline.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeCla" +
"ss(\"main-link-active\");\r\n        $(\"#mainlink-\" + id+\"-baseline\").addClass(\"main-link-" +
"active\");\r\n\r\n    }\r\n\r\n    function getDiagrams_target(id) {\r\n        relations_category" +
" = 0;\r\n        $(\"#panel3\").load(\"empty.cshtml\");\r\n        $(\"#panel2\").load(\"diagrams_" +
"target.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeClass(\"main-link-active\");\r\n        " +
"$(\"#mainlink-\" + id + \"-target\").addClass(\"main-link-active\");\r\n\r\n    }\r\n\r\n    function get" +
"Diagrams_custom(id) {\r\n       \r\n        $(\"#panel3\").load(\"empty.cshtml\");\r\n        $(" +
"\"#panel2\").load(\"diagrams_custom.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeCla" +
"ss(\"main-link-active\");\r\n        $(\"#mainlink-\" + id + \"-custom\").addClass(\"main-link-a" +
"ctive\");\r\n\r\n    }\r\n    \r\n    \r\n   \r\n    var acc = document.getElementsByClassName(" +
"\"accordion\");\r\n    var i;\r\n\r\n    for (i = 0; i < acc.length; i++) {\r\n\r\n        acc[i" +
"].addEventListener(\"click\", function () {\r\n            $(\".accordion\").removeClass(" +
"\"active\");\r\n            this.classList.add(\"active\");\r\n        });\r\n    }\r\n\r\n</script" +
">\r\n\r\n\r\n\r\n");

} finally { db.Close(); }

		}
	}
}
