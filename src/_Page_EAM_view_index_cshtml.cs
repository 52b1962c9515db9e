namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/view/index.cshtml")]
    public partial class _Page_EAM_view_index_cshtml : System.Web.WebPages.WebPage {

public override void Execute() {

	Layout = "_Layout.cshtml";
	var db = Database.Open("EA");
	try {

WriteLiteral("\r\n<div");

WriteLiteral(" class=\"panel1\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content\"");

WriteLiteral(">\r\n        <br />\r\n");
 foreach (var group in db.Query("select * from ea_groups where id in (5) order by group_order asc ")) { 

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 311), Tuple.Create("\"", 334)
            
            #line 15 "..\..\EAM\view\index.cshtml"
, Tuple.Create(Tuple.Create("", 319), Tuple.Create("las", 319), true)
, Tuple.Create(Tuple.Create(" ", 322), Tuple.Create<System.Object, System.Int32>(group.icon
            
            #line default
            #line hidden
, 323), false)
);

WriteLiteral("></i>&nbsp; ");

            
            #line 15 "..\..\EAM\view\index.cshtml"
               Write(group.group_name);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

            
            #line 19 "..\..\EAM\view\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id))
                    { 

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 663), Tuple.Create("\"", 693)
            
            #line 21 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 668), Tuple.Create("mainlink-", 668), true)
            
            #line 21 "..\..\EAM\view\index.cshtml"
                                              , Tuple.Create(Tuple.Create("", 677), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 677), false)
, Tuple.Create(Tuple.Create("", 684), Tuple.Create("-baseline", 684), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 712), Tuple.Create("\"", 753)
            
            #line 21 "..\..\EAM\view\index.cshtml"
                                                                              , Tuple.Create(Tuple.Create("", 722), Tuple.Create("getComponents_baseline(", 722), true)
            
            #line 21 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 745), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 745), false)
, Tuple.Create(Tuple.Create("", 752), Tuple.Create(")", 752), true)
);

WriteLiteral(">- ");

            
            #line 21 "..\..\EAM\view\index.cshtml"
                                                                                                             Write(category.title);

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n");

            
            #line 22 "..\..\EAM\view\index.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

            
            #line 25 "..\..\EAM\view\index.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        <hr />\r\n\r\n        <h2");

WriteLiteral(" style=\"text-align:center;width:100%;color:#d9efff;\"");

WriteLiteral(">الوضع الحالي</h2>\r\n      \r\n");

            
            #line 29 "..\..\EAM\view\index.cshtml"
       foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ")) { 

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1140), Tuple.Create("\"", 1163)
            
            #line 31 "..\..\EAM\view\index.cshtml"
, Tuple.Create(Tuple.Create("", 1148), Tuple.Create("las", 1148), true)
, Tuple.Create(Tuple.Create(" ", 1151), Tuple.Create<System.Object, System.Int32>(group.icon
            
            #line default
            #line hidden
, 1152), false)
);

WriteLiteral("></i>&nbsp; ");

            
            #line 31 "..\..\EAM\view\index.cshtml"
               Write(group.group_name);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

            
            #line 35 "..\..\EAM\view\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id))
                    { 

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1492), Tuple.Create("\"", 1522)
            
            #line 37 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 1497), Tuple.Create("mainlink-", 1497), true)
            
            #line 37 "..\..\EAM\view\index.cshtml"
                                              , Tuple.Create(Tuple.Create("", 1506), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 1506), false)
, Tuple.Create(Tuple.Create("", 1513), Tuple.Create("-baseline", 1513), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1541), Tuple.Create("\"", 1582)
            
            #line 37 "..\..\EAM\view\index.cshtml"
                                                                              , Tuple.Create(Tuple.Create("", 1551), Tuple.Create("getComponents_baseline(", 1551), true)
            
            #line 37 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 1574), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 1574), false)
, Tuple.Create(Tuple.Create("", 1581), Tuple.Create(")", 1581), true)
);

WriteLiteral(">- ");

            
            #line 37 "..\..\EAM\view\index.cshtml"
                                                                                                             Write(category.title);

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n");

            
            #line 38 "..\..\EAM\view\index.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

            
            #line 41 "..\..\EAM\view\index.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        <hr />\r\n        <br />\r\n        <h2");

WriteLiteral(" style=\"text-align: center; width: 100%; color: #d9efff;\"");

WriteLiteral(">الوضع المستهدف</h2>\r\n       \r\n");

            
            #line 45 "..\..\EAM\view\index.cshtml"
       foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ")) { 

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1991), Tuple.Create("\"", 2014)
            
            #line 47 "..\..\EAM\view\index.cshtml"
, Tuple.Create(Tuple.Create("", 1999), Tuple.Create("las", 1999), true)
, Tuple.Create(Tuple.Create(" ", 2002), Tuple.Create<System.Object, System.Int32>(group.icon
            
            #line default
            #line hidden
, 2003), false)
);

WriteLiteral("></i>&nbsp; ");

            
            #line 47 "..\..\EAM\view\index.cshtml"
               Write(group.group_name);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

            
            #line 51 "..\..\EAM\view\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id))
                    { 

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 2343), Tuple.Create("\"", 2371)
            
            #line 53 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 2348), Tuple.Create("mainlink-", 2348), true)
            
            #line 53 "..\..\EAM\view\index.cshtml"
                                              , Tuple.Create(Tuple.Create("", 2357), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 2357), false)
, Tuple.Create(Tuple.Create("", 2364), Tuple.Create("-target", 2364), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 2390), Tuple.Create("\"", 2429)
            
            #line 53 "..\..\EAM\view\index.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 2400), Tuple.Create("getComponents_target(", 2400), true)
            
            #line 53 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 2421), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 2421), false)
, Tuple.Create(Tuple.Create("", 2428), Tuple.Create(")", 2428), true)
);

WriteLiteral(">- ");

            
            #line 53 "..\..\EAM\view\index.cshtml"
                                                                                                             Write(category.title);

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n");

            
            #line 54 "..\..\EAM\view\index.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

            
            #line 57 "..\..\EAM\view\index.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        <hr />\r\n\r\n");

            
            #line 59 "..\..\EAM\view\index.cshtml"
        foreach (var group in db.Query("select * from ea_groups where id in (6) order by group_order asc ")) { 

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 2719), Tuple.Create("\"", 2742)
            
            #line 60 "..\..\EAM\view\index.cshtml"
, Tuple.Create(Tuple.Create("", 2727), Tuple.Create("las", 2727), true)
, Tuple.Create(Tuple.Create(" ", 2730), Tuple.Create<System.Object, System.Int32>(group.icon
            
            #line default
            #line hidden
, 2731), false)
);

WriteLiteral("></i>&nbsp; ");

            
            #line 60 "..\..\EAM\view\index.cshtml"
               Write(group.group_name);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

            
            #line 64 "..\..\EAM\view\index.cshtml"
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id))
                    { 

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 3071), Tuple.Create("\"", 3099)
            
            #line 66 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 3076), Tuple.Create("mainlink-", 3076), true)
            
            #line 66 "..\..\EAM\view\index.cshtml"
                                              , Tuple.Create(Tuple.Create("", 3085), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 3085), false)
, Tuple.Create(Tuple.Create("", 3092), Tuple.Create("-target", 3092), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3118), Tuple.Create("\"", 3157)
            
            #line 66 "..\..\EAM\view\index.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 3128), Tuple.Create("getComponents_target(", 3128), true)
            
            #line 66 "..\..\EAM\view\index.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 3149), Tuple.Create<System.Object, System.Int32>(category.id
            
            #line default
            #line hidden
, 3149), false)
, Tuple.Create(Tuple.Create("", 3156), Tuple.Create(")", 3156), true)
);

WriteLiteral(">- ");

            
            #line 66 "..\..\EAM\view\index.cshtml"
                                                                                                             Write(category.title);

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n");

            
            #line 67 "..\..\EAM\view\index.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

            
            #line 70 "..\..\EAM\view\index.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    </div>\r\n</div>\r\n<div");

WriteLiteral(" class=\"panel2\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content\"");

WriteLiteral(" id=\"panel2\"");

WriteLiteral("></div>\r\n</div>\r\n<div");

WriteLiteral(" class=\"panel3\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content\"");

WriteLiteral(" id=\"panel3\"");

WriteLiteral(">\r\n\r\n    </div>\r\n</div>\r\n<script>\r\n\r\n    function getComponents_baseline(id) {\r\n " +
"       relations_category = 0;\r\n        $(\"#panel3\").load(\"empty.cshtml\"" +
");\r\n        $(\"#panel2\").load(\"components_baseline.cshtml?cat=\" + id);\r\n    " +
"    $(\".main-link\").removeClass(\"main-link-active\");\r\n        $(\"#mainlink" +
"-\" + id+\"-baseline\").addClass(\"main-link-active\");\r\n\r\n    }\r\n\r\n    funct" +
"ion getComponents_target(id) {\r\n        relations_category = 0;\r\n        " +
"$(\"#panel3\").load(\"empty.cshtml\");\r\n        $(\"#panel2\").load(\"components_" +
"target.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeClass(\"main-link-" +
"active\");\r\n        $(\"#mainlink-\" + id + \"-target\").addClass(\"main-link-acti" +
"ve\");\r\n\r\n    }\r\n\r\n   \r\n    var acc = document.getElementsByClassName(\"accor" +
"dion\");\r\n    var i;\r\n\r\n    for (i = 0; i < acc.length; i++) {\r\n\r\n        " +
"acc[i].addEventListener(\"click\", function () {\r\n            $(\".accordion\")" +
".removeClass(\"active\");\r\n            this.classList.add(\"active\");\r\n        " +
"});\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n");

	} finally { db.Close(); }

        }
    }
}
#pragma warning restore 1591
