/*
 * End-to-end checks of the catalogs and matrices pages. Each test first builds its own data
 * through the program's pages and direct inserts, using the signed-in HTTP client and the Data
 * helpers. Then it opens the page in the shared headless browser, clicks the same links a user
 * would, and reads the rendered tables back through script. Unique names keep one test's rows from
 * matching another's.
 */
using Xunit;

namespace EA.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection run one after another and receive the shared Site
    /// through the constructor, so they can use the single Browser in turn.
    /// </summary>
    [Collection("site")]
    public class CatalogsMatricesTests
    {
        private readonly Site _site;

        public CatalogsMatricesTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void PickingACategoryShowsItsCurrentAndTargetCatalogs()
        {
            var client = _site.SignedIn();
            int category = _site.Category();
            // The options are label:value lines, so saving the value "2" below is shown as "جيد"
            // and "1" as "ضعيف". This field has order 1, and the text field after it has order 2.
            int assessment = client.Input(_site, category, "التقييم", "assessment", "ضعيف:1\r\nجيد:2\r\n", 1);
            int version = client.Input(_site, category, "الإصدار", "text", "", 2);
            string current = Data.Unique("نظام"), added = Data.Unique("منصة");
            int component = client.Baseline(category, current);
            // Fields are posted as "input-" plus the field id, giving this baseline component
            // assessment 2 and version v1.
            client.Post("EAM/architect/specs_baseline_save.cshtml?id=" + component, "name", current, "code", "C-1", "description", "وصف",
                "input-" + assessment, "2", "input-" + version, "v1");
            int target = client.Target(category, added);
            // A component with no field values at all, which rowsFit needs so it also covers a row
            // with empty cells.
            client.Baseline(category, Data.Unique("بلا تقييم"));
            // Every row has a cell under each header, a component with no assessment value too.
            const string rowsFit = "$('#panel4 tbody tr').toArray().every(r => r.cells.length == $('#panel4 thead th').length)";
            client.Post("EAM/architect/specs_target_save.cshtml?id=" + target, "name", added, "code", "T-1", "description", "", "target", "2",
                "input-" + assessment, "1", "input-" + version, "v2");

            var browser = _site.Browser;
            browser.Open(_site.Product + "EAM/catalogs/index");
            // The link id combines the category id and the view; the wait afterwards is for the
            // heading the click loads into #panel4.
            browser.Eval($"$('#mainlink-{category}-baseline').click()");
            browser.WaitFor("$('#panel4 h1').length");
            var table = browser.Eval("$('#panel4 table').text()");
            Assert.Contains(current, table);
            Assert.Contains("جيد", table);
            Assert.Contains("v1", table);
            // The component made only as a target must not appear in the current catalog.
            Assert.DoesNotContain(added, table);
            Assert.Equal("true", browser.Eval(rowsFit));

            browser.Eval($"$('#mainlink-{category}-target').click()");
            // Waiting for the target-only name means the waiting step does not pass while #panel4
            // still shows the current table.
            browser.WaitFor($"$('#panel4').text().indexOf('{added}') >= 0");
            table = browser.Eval("$('#panel4 table').text()");
            Assert.Contains("جديد", table);
            Assert.Contains("ضعيف", table);
            Assert.Contains("v2", table);
            Assert.Contains(current, table);
            // The current component is also listed in the target table, with this status text,
            // next to the target component's "جديد".
            Assert.Contains("بدون تغيير", table);
            Assert.Equal("true", browser.Eval(rowsFit));

            // Replaces the link click the export makes, so the file is fetched and kept as
            // "filename content" in window.download, where Eval can read it.
            browser.Eval("HTMLAnchorElement.prototype.click = function () { var name = this.download; fetch(this.href).then(r => r.text()).then(t => window.download = name + ' ' + t); }");
            browser.Eval("$('.exportToExcel').click()");
            browser.WaitFor("window.download");
            var download = browser.Eval("window.download");
            // The file name ends in an underscore, a timestamp of digits, T, digits and Z, and
            // .xls, followed by the space and the content.
            Assert.Matches(@"^.*_\d+T\d+Z\.xls ", download);
            Assert.Contains(added, download);
        }

        [Fact]
        public void PickingARelationShowsTheCurrentAndTargetMatricesWithTheRelatedPairsMarked()
        {
            var client = _site.SignedIn();
            int rows = _site.Category(), columns = _site.Category();
            int relation = _site.CategoryRelation(rows, columns);
            int kept = client.Baseline(rows, Data.Unique("باق")), removed = client.Baseline(rows, Data.Unique("ملغى"));
            int column = client.Baseline(columns, Data.Unique("عمود")), unrelated = client.Baseline(columns, Data.Unique("آخر"));
            client.Relate("add", kept, column, relation);
            client.Relate("add", removed, column, relation);
            // Saving the removed component's target with the value 6; the last assertion shows its
            // pair then goes unmarked in the target matrix.
            client.Post("EAM/architect/specs_target_save.cshtml?id=" + removed, "name", "ملغى", "code", "", "description", "", "target", "6");

            var browser = _site.Browser;
            browser.Open(_site.Behind + "EAM/matrices/index");
            // The background colour of a marked cell, as jQuery reports a computed colour.
            const string marked = "rgb(76, 175, 80)";
            browser.Eval($"$('#mainlink-{relation}-baseline').click()");
            browser.WaitFor($"$('#check-{kept}-{column}').length");
            Assert.Equal(marked, browser.Eval($"$('#check-{kept}-{column}').css('background-color')"));
            Assert.Equal(marked, browser.Eval($"$('#check-{removed}-{column}').css('background-color')"));
            Assert.NotEqual(marked, browser.Eval($"$('#check-{kept}-{unrelated}').css('background-color')"));

            // Emptying first keeps the wait below from matching the baseline cell still on screen;
            // empty() returns a truthy jQuery object, so the click still runs.
            browser.Eval($"$('#panel4').empty() && $('#mainlink-{relation}-target').click()");
            browser.WaitFor($"$('#check-{kept}-{column}').css('background-color') == '{marked}'");
            Assert.NotEqual(marked, browser.Eval($"$('#check-{removed}-{column}').css('background-color')"));
        }
    }
}
