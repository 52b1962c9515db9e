/*
 * Builds the report landing page from the "EA" database. It writes a left-hand accordion menu with
 * four data-driven sections, drawn from `ea_groups` and `ea_categories`, followed by a hard-coded
 * system-reports section, an empty `#panel4` container and an inline script. Each menu link calls
 * a script function that loads a report or component page into `#panel4` and marks that link as
 * the active one. Every section runs an outer query for its groups and one inner query per group,
 * all on a single connection that the `finally` block closes. Because the script looks up elements
 * by id, the element ids written for the links must match the ids the script functions build.
 */
#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    #line 1 "/EAM/reports/index.cshtml"
    using System.Security.Cryptography;
    
    #line default
    #line hidden
    
    #line 2 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "/EAM/reports/index.cshtml"
    using System.IO;
    
    #line default
    #line hidden
    
    #line 5 "/EAM/reports/index.cshtml"
    using Microsoft.Win32;
    
    #line default
    #line hidden
    
    #line 6 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "/EAM/reports/index.cshtml"
    using System.Net.Mail;
    
    #line default
    #line hidden
    
    #line 9 "/EAM/reports/index.cshtml"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 10 "/EAM/reports/index.cshtml"
    using System.Net.Sockets;
    
    #line default
    #line hidden
    
    #line 11 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    #line 12 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    #line 13 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    #line 14 "/EAM/reports/index.cshtml"
    
    #line default
    #line hidden
    
    public partial class _Page_EAM_reports_index_cshtml : System.Web.WebPages.WebPage {

#line 15 "/EAM/reports/index.cshtml"


/// <summary>
/// Renders the report page: a side menu of accordion groups with their top-level categories, plus a
/// fixed list of system reports, and an empty panel that the menu links fill through jQuery load
/// calls. One connection serves every query on the page and is closed once the page is written or
/// has failed.
/// </summary>
public override void Execute() {

// The layout is set before any output is written, so the markup below is rendered inside
// `_Layout.cshtml`.
Layout = "_Layout.cshtml";
 
// The connection is opened once and reused by every outer and inner query below, instead of
// opening one connection per section.
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
// The `try` covers all of the output, so a query that throws partway through the menu still
// reaches `db.Close()`.
try {


#line default
#line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" class=\"panel1\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content\"");

WriteLiteral(">\r\n        <br />\r\n\r\n");

 // The first section shows only group 5. Any other group ids are ignored here, and if group 5 has
 // no row, the section writes nothing at all, not even an empty accordion.
 foreach (var group in db.Query("select * from ea_groups where id in (5) order by group_order asc " )) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

// The class attribute is built from the literal "las" and the group's icon value. The literal part
// (flag `true`) is written as it is, and the icon (flag `false`) is HTML-encoded. For example, an
// icon of "la-cog" gives `class="las la-cog"`.
WriteAttribute("class", Tuple.Create(" class=\"", 313), Tuple.Create("\"", 336)
, Tuple.Create(Tuple.Create("", 321), Tuple.Create("las", 321), true)
, Tuple.Create(Tuple.Create(" ", 324), Tuple.Create<System.Object, System.Int32>(group.icon
, 325), false)
);

WriteLiteral("></i>&nbsp; ");

#line 274 "/EAM/reports/index.cshtml"
                                            // `Write` HTML-encodes the group name, so a name that
                                            // holds markup characters shows as text rather than
                                            // changing the page.
                                            Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

 // The inner query runs once for every group row, with `@0` bound to that group's id. It lists
 // only top-level categories (`parent=0`) in `list_order`, so a group with N categories writes N
 // links, and zero categories give an empty `ul`.
 foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id)) {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

// The link id is "mainlink-" + category id + "-baseline". A category with id 7 gets
// `mainlink-7-baseline`, which is the same selector that `getComponents_baseline(7)` builds to
// highlight it.
WriteAttribute("id", Tuple.Create(" id=\"", 665), Tuple.Create("\"", 695)
, Tuple.Create(Tuple.Create("", 670), Tuple.Create("mainlink-", 670), true)
, Tuple.Create(Tuple.Create("", 679), Tuple.Create<System.Object, System.Int32>(category.id
, 679), false)
, Tuple.Create(Tuple.Create("", 686), Tuple.Create("-baseline", 686), true)
);

WriteLiteral(" class=\"main-link\"");

// The onclick passes the raw category id to `getComponents_baseline`, which appends it to the
// `?cat=` query string of the page it loads into `#panel4`.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 714), Tuple.Create("\"", 755)
, Tuple.Create(Tuple.Create("", 724), Tuple.Create("getComponents_baseline(", 724), true)
, Tuple.Create(Tuple.Create("", 747), Tuple.Create<System.Object, System.Int32>(category.id
, 747), false)
, Tuple.Create(Tuple.Create("", 754), Tuple.Create(")", 754), true)
);

WriteLiteral(">- ");

#line 285 "/EAM/reports/index.cshtml"
                                                                                                                                                               // Only `title` is shown in the link text. The query
                                                                                                                                                               // also returns `title_en`, but nothing on this page
                                                                                                                                                               // writes it.
                                                                                                                                                               Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");

#line 286 "/EAM/reports/index.cshtml"
                  }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

#line 289 "/EAM/reports/index.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <hr />\r\n\r\n        <h2");

WriteLiteral(" style=\"text-align:center;width:100%;color:#d9efff;\"");

// This heading introduces the baseline section that follows, which covers groups 1 to 4 and links
// to the baseline component view.
WriteLiteral(">الوضع الحالي</h2>\r\n\r\n");

#line 294 "/EAM/reports/index.cshtml"
         // Groups 1 to 4 are queried here and then again for the target section below. As a
         // result, each of their categories gets two links, one per section.
         foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc " )) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1136), Tuple.Create("\"", 1159)
, Tuple.Create(Tuple.Create("", 1144), Tuple.Create("las", 1144), true)
, Tuple.Create(Tuple.Create(" ", 1147), Tuple.Create<System.Object, System.Int32>(group.icon
, 1148), false)
);

WriteLiteral("></i>&nbsp; ");

#line 416 "/EAM/reports/index.cshtml"
                                            Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

 foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id)) {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

// Same id pattern as the first section. A category listed here and in the first section would
// produce a duplicate id, since both use the "-baseline" suffix.
WriteAttribute("id", Tuple.Create(" id=\"", 1488), Tuple.Create("\"", 1518)
, Tuple.Create(Tuple.Create("", 1493), Tuple.Create("mainlink-", 1493), true)
, Tuple.Create(Tuple.Create("", 1502), Tuple.Create<System.Object, System.Int32>(category.id
, 1502), false)
, Tuple.Create(Tuple.Create("", 1509), Tuple.Create("-baseline", 1509), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1537), Tuple.Create("\"", 1578)
, Tuple.Create(Tuple.Create("", 1547), Tuple.Create("getComponents_baseline(", 1547), true)
, Tuple.Create(Tuple.Create("", 1570), Tuple.Create<System.Object, System.Int32>(category.id
, 1570), false)
, Tuple.Create(Tuple.Create("", 1577), Tuple.Create(")", 1577), true)
);

WriteLiteral(">- ");

#line 427 "/EAM/reports/index.cshtml"
                                                                                                                                                               Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");

#line 428 "/EAM/reports/index.cshtml"
                  }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

#line 431 "/EAM/reports/index.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <hr />\r\n        <br />\r\n        <h2");

WriteLiteral(" style=\"text-align: center; width: 100%; color: #d9efff;\"");

// This heading opens the target section. Its links use the "-target" suffix and the
// `getComponents_target` function.
WriteLiteral(">الوضع المستهدف</h2>\r\n\r\n");

#line 436 "/EAM/reports/index.cshtml"
         // This repeats the query used for the baseline section, so both sections list the same
         // groups in the same order.
         foreach (var group in db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc " )) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1980), Tuple.Create("\"", 2003)
, Tuple.Create(Tuple.Create("", 1988), Tuple.Create("las", 1988), true)
, Tuple.Create(Tuple.Create(" ", 1991), Tuple.Create<System.Object, System.Int32>(group.icon
, 1992), false)
);

WriteLiteral("></i>&nbsp; ");

#line 558 "/EAM/reports/index.cshtml"
                                            Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

 foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id)) {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

// The "-target" suffix keeps these ids apart from the baseline links for the same categories. For
// category 7, the two elements are `mainlink-7-baseline` and `mainlink-7-target`, and each is
// highlighted by its own function.
WriteAttribute("id", Tuple.Create(" id=\"", 2332), Tuple.Create("\"", 2360)
, Tuple.Create(Tuple.Create("", 2337), Tuple.Create("mainlink-", 2337), true)
, Tuple.Create(Tuple.Create("", 2346), Tuple.Create<System.Object, System.Int32>(category.id
, 2346), false)
, Tuple.Create(Tuple.Create("", 2353), Tuple.Create("-target", 2353), true)
);

WriteLiteral(" class=\"main-link\"");

// `getComponents_target(id)` loads `components_target.cshtml?cat=<id>` and highlights
// `#mainlink-<id>-target`, which matches the id written just above.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 2379), Tuple.Create("\"", 2418)
, Tuple.Create(Tuple.Create("", 2389), Tuple.Create("getComponents_target(", 2389), true)
, Tuple.Create(Tuple.Create("", 2410), Tuple.Create<System.Object, System.Int32>(category.id
, 2410), false)
, Tuple.Create(Tuple.Create("", 2417), Tuple.Create(")", 2417), true)
);

WriteLiteral(">- ");

#line 569 "/EAM/reports/index.cshtml"
                                                                                                                                                               Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");

#line 570 "/EAM/reports/index.cshtml"
                  }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

#line 573 "/EAM/reports/index.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <hr />\r\n\r\n");

#line 576 "/EAM/reports/index.cshtml"
         // Group 6 is rendered with the target id suffix and the `getComponents_target` handler,
         // the same as the target section.
         foreach (var group in db.Query("select * from ea_groups where id in (6) order by group_order asc " )) {

#line default
#line hidden
WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 2708), Tuple.Create("\"", 2731)
, Tuple.Create(Tuple.Create("", 2716), Tuple.Create("las", 2716), true)
, Tuple.Create(Tuple.Create(" ", 2719), Tuple.Create<System.Object, System.Int32>(group.icon
, 2720), false)
);

WriteLiteral("></i>&nbsp; ");

#line 697 "/EAM/reports/index.cshtml"
                                            Write(group.group_name);

#line default
#line hidden
WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

 foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc" ,group.id)) {

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 3060), Tuple.Create("\"", 3088)
, Tuple.Create(Tuple.Create("", 3065), Tuple.Create("mainlink-", 3065), true)
, Tuple.Create(Tuple.Create("", 3074), Tuple.Create<System.Object, System.Int32>(category.id
, 3074), false)
, Tuple.Create(Tuple.Create("", 3081), Tuple.Create("-target", 3081), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3107), Tuple.Create("\"", 3146)
, Tuple.Create(Tuple.Create("", 3117), Tuple.Create("getComponents_target(", 3117), true)
, Tuple.Create(Tuple.Create("", 3138), Tuple.Create<System.Object, System.Int32>(category.id
, 3138), false)
, Tuple.Create(Tuple.Create("", 3145), Tuple.Create(")", 3145), true)
);

WriteLiteral(">- ");

#line 708 "/EAM/reports/index.cshtml"
                                                                                                                                                               Write(category.title);

#line default
#line hidden
WriteLiteral("</a></li>\r\n");

#line 709 "/EAM/reports/index.cshtml"
                  }

#line default
#line hidden
WriteLiteral("                </ul>\r\n            </div>\r\n");

#line 712 "/EAM/reports/index.cshtml"
        }

#line default
#line hidden
// The system-reports section is fixed markup with no database query, so it always appears,
// whatever the tables hold.
WriteLiteral("        <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteLiteral(" class=\"las la-bookmark\"");

WriteLiteral("></i>&nbsp; تقارير النظام</button>\r\n        <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n            <ul>\r\n                <li><a");

WriteLiteral(" href=\"#\"");

// The ids 111, 11111 and 11112 are hard-coded and must match the selectors inside `getreport1`,
// `getreport2` and `getreport3`. If either side changes alone, the link still loads its report but
// is no longer highlighted.
WriteLiteral(" id=\"mainlink-111-baseline\"");

WriteLiteral(" class=\"main-link\"");

WriteLiteral(" onclick=\"getreport1()\"");

WriteLiteral(">- التحديثات على المستودع</a></li>\r\n\r\n                <li><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"mainlink-11111-baseline\"");

WriteLiteral(" class=\"main-link\"");

WriteLiteral(" onclick=\"getreport2()\"");

WriteLiteral(">- التحديثات على المكونات</a></li>\r\n                <li><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"mainlink-11112-baseline\"");

WriteLiteral(" class=\"main-link\"");

WriteLiteral(" onclick=\"getreport3()\"");

WriteLiteral(">- احصائيات المستودع</a></li>\r\n\r\n            </ul>\r\n        </div>\r\n\r\n    </d" +
"iv>\r\n</div>\r\n<div");

// `#panel4` is written empty. Its content comes only from the jQuery `load` calls in the script,
// so it stays blank until a menu link is clicked.
WriteLiteral(" class=\"panel4\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content_panel4\"");

WriteLiteral(" id=\"panel4\"");

// Each `get*` function replaces the contents of `#panel4` with the requested page, removes
// `main-link-active` from every link, then adds it back to the clicked link by id. The two
// component functions also reset the global `relations_category` to 0 before loading. The
// accordion loop sits after all the menu markup, so every `.accordion` button already exists when
// it attaches the click handlers; each click clears "active" from all buttons and sets it on the
// one clicked.
WriteLiteral("></div>\r\n</div>\r\n\r\n<script>\r\n    function getreport1() {\r\n       \r\n        $(\"#panel" +
"4\").load(\"report1.cshtml\");\r\n        $(\".main-link\").removeClass(\"main-link-ac" +
"tive\");\r\n        $(\"#mainlink-111-baseline\").addClass(\"main-link-active\");\r\n\r\n   " +
" }\r\n    function getreport2() {\r\n\r\n        $(\"#panel4\").load(\"report2.cshtml\");\r\n " +
"       $(\".main-link\").removeClass(\"main-link-active\");\r\n        $(\"#mainlink-111" +
"11-baseline\").addClass(\"main-link-active\");\r\n\r\n    }\r\n    function getreport3() " +
"{\r\n\r\n        $(\"#panel4\").load(\"report3.cshtml\");\r\n        $(\".main-link\").rem" +
"oveClass(\"main-link-active\");\r\n        $(\"#mainlink-11112-baseline\").addClass(\"main" +
"-link-active\");\r\n\r\n    }\r\n\r\n    function getComponents_baseline(id) {\r\n        " +
"relations_category = 0;\r\n\r\n        $(\"#panel4\").load(\"components_baseline.cshtm" +
"l?cat=\" + id);\r\n        $(\".main-link\").removeClass(\"main-link-active\");\r\n       " +
" $(\"#mainlink-\" + id + \"-baseline\").addClass(\"main-link-active\");\r\n\r\n    }\r\n\r\n  " +
"  function getComponents_target(id) {\r\n        relations_category = 0;\r\n\r\n        " +
"$(\"#panel4\").load(\"components_target.cshtml?cat=\" + id);\r\n        $(\".main-link\").rem" +
"oveClass(\"main-link-active\");\r\n        $(\"#mainlink-\" + id + \"-target\").addClass(\"" +
"main-link-active\");\r\n\r\n    }\r\n\r\n\r\n  \r\n    var acc = document.getElementsByClassNa" +
"me(\"accordion\");\r\n    var i;\r\n\r\n    for (i = 0; i < acc.length; i++) {\r\n\r\n        acc" +
"[i].addEventListener(\"click\", function () {\r\n            $(\".accordion\").removeCla" +
"ss(\"active\");\r\n            this.classList.add(\"active\");\r\n        });\r\n    }\r\n\r\n</sc" +
"ript>\r\n\r\n\r\n\r\n");

} finally { db.Close(); }

}

}
}
#pragma warning restore 1591
