/*
 * Builds categories, components, specs and relations through the site's own save pages, then
 * checks what the landscape and report pages show from them. The landscape and chart checks drive
 * the shared headless browser against the behind copy and wait on jQuery expressions; the table
 * reports are read as HTML strings. Every name goes through Data.Unique because all tests share
 * one database, and the ordering and count assertions depend on the rows created here. When
 * content is reloaded into a panel, that panel is emptied first, so a wait cannot be satisfied by
 * what the previous step left there.
 */
using System.Linq;
using Xunit;

namespace EA.Tests
{
    [Collection("site")]
    public class LandscapesReportsTests
    {
        private readonly Site _site;

        public LandscapesReportsTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void ALandscapeShowsACategorysTilesAndATileItsDiagram()
        {
            var client = _site.SignedIn();
            int category = _site.Category(1), other = _site.Category(1);
            // The relation label given here is what the diagram's svg text is later expected to
            // show.
            int categoryRelation = _site.CategoryRelation(category, other, "يعتمد على");
            string current = Data.Unique("نظام"), removed = Data.Unique("ملغى"), added = Data.Unique("جديد"), partner = Data.Unique("شريك");
            int component = client.Baseline(category, current), gone = client.Baseline(category, removed);
            int newcomer = client.Target(category, added), partnerId = client.Baseline(other, partner);
            // After this target save the test expects `removed` among the baseline tiles but not
            // among the target tiles.
            client.Post("EAM/architect/specs_target_save.cshtml?id=" + gone, "name", removed, "code", "", "description", "", "target", "6");
            // Both the current and the newly added component are related to the partner, so each
            // diagram later holds exactly two items.
            client.Relate("add", component, partnerId, categoryRelation);
            client.Relate("add", newcomer, partnerId, categoryRelation);

            var browser = _site.Browser;
            browser.Open(_site.Behind + "EAM/landscapes/index");
            // The landscape index is checked for its fixed panel text before any category is
            // opened.
            Assert.Contains("كيانات البيانات", browser.Eval("$('.panel1').text()"));
            browser.Eval($"$('#mainlink-{category}-baseline').click()");
            // The tiles load after the click, so the test waits for them instead of reading at
            // once.
            browser.WaitFor("$('#panel4 .DItem2').length");
            var tiles = browser.Eval("$('#panel4 .DItem2').text()");
            Assert.Contains(current, tiles);
            Assert.Contains(removed, tiles);
            // `added` was created only as a target, so it must not appear in the baseline view.
            Assert.DoesNotContain(added, tiles);
            // The tile icon is expected at a path built from the category id.
            Assert.Equal($"/assets/icons/{category}.svg", browser.Eval("$('#panel4 .DItem2 img').attr('src')"));

            browser.Eval($"$('#panel4 .DItem2:contains({current})').click()");
            // Two items: the clicked component and its related partner.
            browser.WaitFor("$('#editor .DItem').length == 2");
            Assert.Contains(partner, browser.Eval("$('#editor').text()"));
            Assert.Equal("يعتمد على", browser.Eval("$('#editor svg text').text()"));

            // Emptying panel4 first keeps the next wait from seeing the baseline tiles; empty()
            // returns a jQuery object, which is truthy, so the click after && still runs.
            browser.Eval($"$('#panel4').empty() && $('#mainlink-{category}-target').click()");
            browser.WaitFor("$('#panel4 .DItem2').length");
            tiles = browser.Eval("$('#panel4 .DItem2').text()");
            Assert.Contains(current, tiles);
            Assert.Contains(added, tiles);
            Assert.DoesNotContain(removed, tiles);
            browser.Eval($"$('#panel4 .DItem2:contains({added})').click()");
            browser.WaitFor("$('#editor .DItem').length == 2");
            Assert.Contains(partner, browser.Eval("$('#editor').text()"));
            Assert.Equal("يعتمد على", browser.Eval("$('#editor svg text').text()"));
        }

        [Fact]
        public void TheReportsShowWhatTheRepositoryHolds()
        {
            var client = _site.SignedIn();
            int category = _site.Category();
            // The title is read from the database because the reports below are searched for it as
            // text.
            string title = (string)_site.Value("select title from ea_categories where id=@0", category);
            int input = client.Input(_site, category, "المورد", "text");
            string first = Data.Unique("أول"), second = Data.Unique("ثان");
            int filled = client.Baseline(category, first);
            client.Baseline(category, second);
            // Both saves fill the same spec with "x" on `filled`, which also makes it the most
            // recently updated component of the category.
            client.Post("EAM/architect/specs_target_save.cshtml?id=" + filled, "name", first, "code", "", "description", "", "target", "1", "input-" + input, "x");
            client.Post("EAM/architect/specs_baseline_save.cshtml?id=" + filled, "name", first, "code", "", "description", "", "input-" + input, "x");

            var report1 = client.Get("EAM/reports/report1.cshtml");
            // The title must come before the first cell that follows the first row end, so it has
            // to be in the first data row.
            Assert.True(report1.IndexOf(title) < report1.IndexOf("<td", report1.IndexOf("</tr>")), "the category last updated comes first");
            var report2 = client.Get("EAM/reports/report2.cshtml");
            // `second` was created after `first`, but `first` was saved again later, so it is
            // expected to come first.
            Assert.True(report2.IndexOf(first) >= 0 && report2.IndexOf(first) < report2.IndexOf(second), "the component last updated comes first");
            Assert.Contains(title, report2);

            // Two components with one spec each, one of them filled: 1 / 2; a category with no specs: 0.
            int bare = _site.Category();
            // The bare category gets one component so its row counts 1.
            client.Baseline(bare, Data.Unique("بلا خصائص"));
            var report3 = client.Get("EAM/reports/report3.cshtml");
            // Cutting the page at the title makes the ^ of the pattern start inside the title
            // cell; [^<]* skips the rest of that cell's text.
            var row = report3.Substring(report3.IndexOf(title));
            Assert.Matches(@"^[^<]*\s*</td>\s*<td>\s*2\s*</td>\s*<td> 50 %", row);
            row = report3.Substring(report3.IndexOf((string)_site.Value("select title from ea_categories where id=@0", bare)));
            // The bare category's row is expected to show its single component and 0 %.
            Assert.Matches(@"^[^<]*\s*</td>\s*<td>\s*1\s*</td>\s*<td> 0 %", row);
        }

        [Fact]
        public void ACategorysChartsCountTheComponentsOfEachOption()
        {
            var client = _site.SignedIn();
            int category = _site.Category();
            // The option lists are entered as lines; the assessment options also carry a value
            // after each colon.
            int kind = client.Input(_site, category, "النوع", "select", "داخلي\r\nخارجي", 1);
            int platforms = client.Input(_site, category, "المنصات", "multi_select", "ويب\r\nجوال", 2);
            int rating = client.Input(_site, category, "التقييم", "assessment", "ضعيف:1\r\nجيد:2\r\n", 3);
            // Baseline counts per option come out as: kind 2 internal to 1 external; platforms 2
            // web (أ, ب) and 2 mobile (أ, ج); rating 1 weak (ج) and 2 good (أ, ب).
            foreach (var (name, k, p, r) in new[] { ("أ", "داخلي", "ويب,جوال", "2"), ("ب", "داخلي", "ويب", "2"), ("ج", "خارجي", "جوال", "1") })
            {
                int id = client.Baseline(category, Data.Unique(name));
                client.Post("EAM/architect/specs_baseline_save.cshtml?id=" + id, "name", name, "code", "", "description", "",
                    "input-" + kind, k, "input-" + platforms, p, "input-" + rating, r);
            }
            int changed = client.Baseline(category, Data.Unique("د"));
            // Only د gets a target save; the expected target counts (kind 2,2; platforms 3,2;
            // rating 2,2) equal the baseline counts of أ, ب and ج plus د's values here.
            client.Post("EAM/architect/specs_target_save.cshtml?id=" + changed, "name", "د", "code", "", "description", "", "target", "2",
                "input-" + kind, "خارجي", "input-" + platforms, "ويب", "input-" + rating, "1");

            var browser = _site.Browser;
            browser.Open(_site.Behind + "EAM/reports/index");
            // The expected strings are each chart's first dataset joined by commas, in option
            // order, for the kind, platforms and rating charts.
            foreach (var (page, expected) in new[] { ("components_baseline", new[] { "2,1", "2,2", "1,2" }), ("components_target", new[] { "2,2", "3,2", "2,2" }) })
            {
                // Old Chart instances are destroyed so the instance count in the next wait
                // reflects only the newly loaded page; forEach returns undefined, so the load
                // after || always runs.
                browser.Eval($"Object.values(Chart.instances).forEach(c => c.destroy()) || $('#panel4').empty().load('{page}.cshtml?cat={category}')");
                // The wait needs both the rating canvas and at least three chart instances before
                // the data is read.
                browser.WaitFor($"$('#Chart-{rating}').length && Object.keys(Chart.instances).length >= 3");
                var charts = new[] { kind, platforms, rating }.Select(id =>
                    browser.Eval($"Object.values(Chart.instances).find(c => c.canvas.id == 'Chart-{id}').data.datasets[0].data.join(',')"));
                Assert.Equal(expected, charts);
                // The table beside the rating chart, with whitespace stripped, must show the good
                // option's label and value followed directly by its count; for both pages that
                // gives "جيد:22".
                Assert.Contains("جيد:2" + expected[2].Split(',')[1], browser.Eval($"$('#Chart-{rating}').closest('tr').find('table').text().replace(/\\s/g, '')"));
            }
        }
    }
}
