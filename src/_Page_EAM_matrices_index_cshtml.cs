/*
 * Renders a page with two accordion panels, each listing every row of ea_categories_relations as a
 * link labelled with the titles of its two categories. Links in the first list call
 * getMatrix_baseline and links in the second call getMatrix_target. Each of these script functions
 * loads baseline.cshtml or target.cshtml, with the relation id as cat, into the panel4 div and
 * highlights the clicked link. One connection, opened at the start, serves every query and is
 * closed after all markup is written.
 */
using System.Web;
using System.Web.WebPages;
using WebMatrix.Data;

namespace ASP
{
    public class _Page_EAM_matrices_index_cshtml : WebPage
    {
        protected HttpApplication ApplicationInstance
        {
            get { return Context.ApplicationInstance; }
        }

        public override void Execute()
        {
            // The markup written below is placed inside _Layout.cshtml.
            Layout = "_Layout.cshtml";
            var db = Database.Open("EA");

            WriteLiteral(@"
<div class=""panel1_1"">
    <div class=""content"">
        <button class=""accordion active"">&nbsp;<i class=""las la-bookmark-o""></i>&nbsp; الوضع الحالي</button>
        <div class=""accordion_panel"">

            <ul>
");

            // Each relation costs two more queries, which look up the titles for its category1 and
            // category2.
            foreach (var row in db.Query("select * from ea_categories_relations "))
            {
                var cat1 = db.QueryValue("select title from ea_categories where id =@0", row.category1);
                var cat2 = db.QueryValue("select title from ea_categories where id =@0", row.category2);
                // The row id is written three times: as the anchor, as part of the element id, and
                // as the onclick argument. For id 7 the element id becomes mainlink-7-baseline,
                // which is the id the script rebuilds to highlight the link.
                WriteLiteral("                    <li><a href=\"#cat-");
                Write(row.id);
                WriteLiteral("\" id=\"mainlink-");
                Write(row.id);
                WriteLiteral("-baseline\" class=\"main-link\" onclick=\"getMatrix_baseline(");
                Write(row.id);
                WriteLiteral(")\"><i class=\"las la-table\"></i> ");
                Write(cat1);
                WriteLiteral(" / ");
                Write(cat2);
                WriteLiteral(" </a></li>\r\n");
            }

            WriteLiteral(@"            </ul>
        </div>
        <button class=""accordion"">&nbsp;<i class=""las la-bookmark-o""></i>&nbsp; الوضع المستهدف</button>
        <div class=""accordion_panel"">

            <ul>
");

            // This repeats the same query. The -target suffix keeps the element ids distinct from
            // the first list's ids for the same relation.
            foreach (var row in db.Query("select * from ea_categories_relations "))
            {
                var cat1 = db.QueryValue("select title from ea_categories where id =@0", row.category1);
                var cat2 = db.QueryValue("select title from ea_categories where id =@0", row.category2);
                WriteLiteral("                    <li><a href=\"#cat-");
                Write(row.id);
                WriteLiteral("\" id=\"mainlink-");
                Write(row.id);
                WriteLiteral("-target\" class=\"main-link\" onclick=\"getMatrix_target(");
                Write(row.id);
                WriteLiteral(")\"><i class=\"las la-table\"></i> ");
                Write(cat1);
                WriteLiteral(" / ");
                Write(cat2);
                WriteLiteral(" </a></li>\r\n");
            }

            // Each script function clears main-link-active from every .main-link before adding it,
            // so only one link across both lists is highlighted at a time.
            WriteLiteral(@"            </ul>
        </div>
    </div>
    </div>
<div class=""panel4_1"">
    <div class=""content_panel4"" id=""panel4""></div>
</div>

<script>

    function getMatrix_baseline(id) {
        
        $(""#panel4"").load(""baseline.cshtml?cat="" + id);
        $("".main-link"").removeClass(""main-link-active"");
        $(""#mainlink-"" + id+""-baseline"").addClass(""main-link-active"");

    }
    function getMatrix_target(id) {

        $(""#panel4"").load(""target.cshtml?cat="" + id);
        $("".main-link"").removeClass(""main-link-active"");
        $(""#mainlink-"" + id + ""-target"").addClass(""main-link-active"");

    }

   
    var acc = document.getElementsByClassName(""accordion"");
    var i;

    for (i = 0; i < acc.length; i++) {

        acc[i].addEventListener(""click"", function () {
            $("".accordion"").removeClass(""active"");
            this.classList.add(""active"");
        });
    } 

</script>



");

            // Closing comes only after both loops, because their queries use this connection.
            db.Close();
        }
    }
}
