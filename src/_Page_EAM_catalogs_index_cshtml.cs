/*
 * Renders a navigation page: a sidebar of accordion buttons, one per row of ea_groups, each
 * holding a list of that group's top-level categories from ea_categories, and beside it an empty
 * panel that client-side script fills when a category is clicked. The sidebar is written in four
 * sections (group 5, groups 1 to 4 as baseline links, groups 1 to 4 again as target links, then
 * group 6 as target links), separated by rules and two headings. One database connection, opened
 * at the start of Execute, serves the group queries and one category query per group, and is
 * closed after the last output. Every category link carries an id and an onclick call whose suffix
 * or function name matches the embedded script, which loads that category's components into
 * #panel4 and highlights the link.
 */
using System;

namespace ASP {
    public partial class _Page_EAM_catalogs_index_cshtml : System.Web.WebPages.WebPage {
        /// <summary>
        /// Writes the whole page in document order, so moving a block here moves it in the HTML.
        /// The group and category loops must stay between the opening of the sidebar div and the
        /// closing markup written near the end.
        /// </summary>
        public override void Execute() {
            // The markup below is rendered inside _Layout.cshtml rather than as a standalone
            // document.
            this.Layout = "_Layout.cshtml";

      // The connection is named "EA" and is shared by every query below, including the category
      // query run once per group inside each loop. It must stay open until the last loop ends,
      // which is why Close comes after all the writes.
      var db =  WebMatrix.Data.Database.Open("EA");

WriteLiteral("\r\n<div class=\"panel1\">\r\n    <div class=\"content\">\r\n        <br />\r\n");

      // Only group 5 is shown in this first section, above the first rule and heading, and its
      // categories are wired to the baseline view.
      var groups = db.Query("select * from ea_groups where id in (5) order by group_order asc ");

         foreach (var group in groups)
        {

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

// Builds the icon's class from the fixed text "las" plus the group's icon column, joined by a
// space. For example, an icon value of "x" gives class="las x". The true flag marks fixed text;
// the false flag marks a value from the row, which is written through HTML encoding.
WriteAttribute("class", Tuple.Create(" class=\"", 311), Tuple.Create("\"", 334)
, Tuple.Create(Tuple.Create("", 319), Tuple.Create("las", 319), true)
, Tuple.Create(Tuple.Create(" ", 322), Tuple.Create<System.Object, System.Int32>(group.icon, 323), false)
);

WriteLiteral("></i>&nbsp; ");

                 // Write HTML-encodes the group name, so markup stored in the column shows as
                 // text.
                 Write(group.group_name);

WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

                     // Fetches only top-level categories (parent=0) whose menu column equals this
                     // group's id, ordered by list_order. A group with no matching rows still gets
                     // its button and an empty list.
                     foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

// The id joins "mainlink-", the category id and "-baseline", so category 12 gives
// id="mainlink-12-baseline". getComponents_baseline rebuilds exactly this string to find the link
// it highlights, so the prefix and suffix here must match the script.
WriteAttribute("id", Tuple.Create(" id=\"", 663), Tuple.Create("\"", 693)
, Tuple.Create(Tuple.Create("", 668), Tuple.Create("mainlink-", 668), true)
, Tuple.Create(Tuple.Create("", 677), Tuple.Create<System.Object, System.Int32>(category.id
              , 677), false)
, Tuple.Create(Tuple.Create("", 684), Tuple.Create("-baseline", 684), true)
);

WriteLiteral(" class=\"main-link\"");

// Produces onclick="getComponents_baseline(12)" for category 12. The id is inserted bare into the
// script call, so it is expected to be numeric.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 712), Tuple.Create("\"", 753)
, Tuple.Create(Tuple.Create("", 722), Tuple.Create("getComponents_baseline(", 722), true)
                                                                                                                   , Tuple.Create(Tuple.Create("", 745), Tuple.Create<System.Object, System.Int32>(category.id
                                                                                                                            , 745), false)
, Tuple.Create(Tuple.Create("", 752), Tuple.Create(")", 752), true)
);

WriteLiteral(">- ");

                                                                                                                                     Write(category.title);

WriteLiteral("</a></li>\r\n");

                    }

WriteLiteral("                </ul>\r\n            </div>\r\n");

        }

WriteLiteral("        <hr />\r\n\r\n        <h2");

WriteLiteral(" style=\"text-align:center;width:100%;color:#d9efff;\"");

WriteLiteral(">الوضع الحالي</h2>\r\n\r\n");

        // Groups 1 to 4 form the baseline section under the first heading, and their links use the
        // same -baseline ids and function as group 5.
        groups = db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ");

        foreach (var group in groups)
        {

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1134), Tuple.Create("\"", 1157)
, Tuple.Create(Tuple.Create("", 1142), Tuple.Create("las", 1142), true)
, Tuple.Create(Tuple.Create(" ", 1145), Tuple.Create<System.Object, System.Int32>(group.icon, 1146), false)
);

WriteLiteral("></i>&nbsp; ");

                 Write(group.group_name);

WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

                    foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

// Same id scheme as the first section. A category reached from groups 5 and 1 to 4 would repeat an
// id, but each query filters on a single menu value.
WriteAttribute("id", Tuple.Create(" id=\"", 1486), Tuple.Create("\"", 1516)
, Tuple.Create(Tuple.Create("", 1491), Tuple.Create("mainlink-", 1491), true)
, Tuple.Create(Tuple.Create("", 1500), Tuple.Create<System.Object, System.Int32>(category.id
              , 1500), false)
, Tuple.Create(Tuple.Create("", 1507), Tuple.Create("-baseline", 1507), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1535), Tuple.Create("\"", 1576)
, Tuple.Create(Tuple.Create("", 1545), Tuple.Create("getComponents_baseline(", 1545), true)
                                                                                                                   , Tuple.Create(Tuple.Create("", 1568), Tuple.Create<System.Object, System.Int32>(category.id
                                                                                                                            , 1568), false)
, Tuple.Create(Tuple.Create("", 1575), Tuple.Create(")", 1575), true)
);

WriteLiteral(">- ");

                                                                                                                                     Write(category.title);

WriteLiteral("</a></li>\r\n");

                    }

WriteLiteral("                </ul>\r\n            </div>\r\n");

        }

WriteLiteral("        <hr />\r\n        <br />\r\n        <h2");

WriteLiteral(" style=\"text-align: center; width: 100%; color: #d9efff;\"");

WriteLiteral(">الوضع المستهدف</h2>\r\n\r\n");

        // The same groups are queried again rather than reusing the first result, because the earlier
        // loop has already consumed that result.
        groups = db.Query("select * from ea_groups where id in (1,2,3,4) order by group_order asc ");

        // This pass repeats the groups 1 to 4 layout for the target section. It differs only in
        // the id suffix and the function each link calls.
        foreach (var group in groups)
        {

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 1978), Tuple.Create("\"", 2001)
, Tuple.Create(Tuple.Create("", 1986), Tuple.Create("las", 1986), true)
, Tuple.Create(Tuple.Create(" ", 1989), Tuple.Create<System.Object, System.Int32>(group.icon, 1990), false)
);

WriteLiteral("></i>&nbsp; ");

                 Write(group.group_name);

WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

                    foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

// The "-target" suffix keeps these ids distinct from the baseline ones. If category 7 appears in
// both sections it yields mainlink-7-baseline and mainlink-7-target, and each script function
// highlights only its own copy.
WriteAttribute("id", Tuple.Create(" id=\"", 2330), Tuple.Create("\"", 2358)
, Tuple.Create(Tuple.Create("", 2335), Tuple.Create("mainlink-", 2335), true)
, Tuple.Create(Tuple.Create("", 2344), Tuple.Create<System.Object, System.Int32>(category.id
              , 2344), false)
, Tuple.Create(Tuple.Create("", 2351), Tuple.Create("-target", 2351), true)
);

WriteLiteral(" class=\"main-link\"");

// Calls getComponents_target, which loads components_target.cshtml instead of the baseline page.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 2377), Tuple.Create("\"", 2416)
, Tuple.Create(Tuple.Create("", 2387), Tuple.Create("getComponents_target(", 2387), true)
                                                                                                                , Tuple.Create(Tuple.Create("", 2408), Tuple.Create<System.Object, System.Int32>(category.id
                                                                                                                         , 2408), false)
, Tuple.Create(Tuple.Create("", 2415), Tuple.Create(")", 2415), true)
);

WriteLiteral(">- ");

                                                                                                                                  Write(category.title);

WriteLiteral("</a></li>\r\n");

                    }

WriteLiteral("                </ul>\r\n            </div>\r\n");

        }

WriteLiteral("        <hr />\r\n\r\n");

        // Group 6 comes last, after the final rule, and its links use the target ids and function.
        groups = db.Query("select * from ea_groups where id in (6) order by group_order asc ");

        foreach (var group in groups)
        {

WriteLiteral("            <button");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">&nbsp;<i");

WriteAttribute("class", Tuple.Create(" class=\"", 2706), Tuple.Create("\"", 2729)
, Tuple.Create(Tuple.Create("", 2714), Tuple.Create("las", 2714), true)
, Tuple.Create(Tuple.Create(" ", 2717), Tuple.Create<System.Object, System.Int32>(group.icon, 2718), false)
);

WriteLiteral("></i>&nbsp; ");

                 Write(group.group_name);

WriteLiteral("</button>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"accordion_panel\"");

WriteLiteral(">\r\n                <ul>\r\n");

                    foreach (var category in db.Query("select id,title,title_en from ea_categories where menu=@0 and parent=0  order by list_order asc", group.id))
                    {

WriteLiteral("                        <li><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 3058), Tuple.Create("\"", 3086)
, Tuple.Create(Tuple.Create("", 3063), Tuple.Create("mainlink-", 3063), true)
, Tuple.Create(Tuple.Create("", 3072), Tuple.Create<System.Object, System.Int32>(category.id
              , 3072), false)
, Tuple.Create(Tuple.Create("", 3079), Tuple.Create("-target", 3079), true)
);

WriteLiteral(" class=\"main-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3105), Tuple.Create("\"", 3144)
, Tuple.Create(Tuple.Create("", 3115), Tuple.Create("getComponents_target(", 3115), true)
                                                                                                                           , Tuple.Create(Tuple.Create("", 3136), Tuple.Create<System.Object, System.Int32>(category.id
                                                                                                                                    , 3136), false)
, Tuple.Create(Tuple.Create("", 3143), Tuple.Create(")", 3143), true)
);

WriteLiteral(">- ");

                                                                                                                                             Write(category.title);

WriteLiteral("</a></li>\r\n");

                    }

WriteLiteral("                </ul>\r\n            </div>\r\n");

        }

// Closes the sidebar's content and panel divs, then opens the right-hand panel.
WriteLiteral("\r\n\r\n    </div>\r\n  \r\n</div>\r\n<div");

WriteLiteral(" class=\"panel4\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"content_panel4\"");

// An empty container, filled only by the jQuery load calls in the script below. Its id must match
// the "#panel4" selector.
WriteLiteral(" id=\"panel4\"");

// Both functions reset the relations_category global to 0. They then load the chosen page into
// #panel4 with the category id as the cat query value, clear main-link-active from every link and
// add it to the clicked one, so only one link stays highlighted. The accordion handlers are
// attached by a script placed after the buttons, so getElementsByClassName already finds them.
// Each click removes "active" from all buttons and adds it to the clicked button. The script
// relies on jQuery's $ and load being available on the page.
WriteLiteral("></div>\r\n</div>\r\n\r\n<script>\r\n\r\n    function getComponents_baseline(id) {\r\n        relations_category = 0;\r\n       \r\n        $(\"#panel4\").load(\"components_baseline.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeClass(\"main-link-active\");\r\n        $(\"#mainlink-\" + id + \"-baseline\").addClass(\"main-link-active\");\r\n\r\n    }\r\n\r\n    function getComponents_target(id) {\r\n        relations_category = 0;\r\n      \r\n        $(\"#panel4\").load(\"components_target.cshtml?cat=\" + id);\r\n        $(\".main-link\").removeClass(\"main-link-active\");\r\n        $(\"#mainlink-\" + id + \"-target\").addClass(\"main-link-active\");\r\n\r\n    }\r\n\r\n   \r\n   \r\n\r\n    var acc = document.getElementsByClassName(\"accordion\");\r\n    var i;\r\n\r\n    for (i = 0; i < acc.length; i++) {\r\n\r\n        acc[i].addEventListener(\"click\", function () {\r\n            $(\".accordion\").removeClass(\"active\");\r\n            this.classList.add(\"active\");\r\n        });\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n");

            // Runs only after every loop and write above has finished.
            db.Close();
        }
    }
}
