/*
 * Saves different baseline and target spec values for one component in a new category, then opens
 * the view pages of the product copy in the shared browser and reads each side's properties panel.
 * Choosing the baseline or target link fills panel2 with component links, and clicking one fills
 * panel3. The checks confirm that each side shows its own saved values.
 */
using Xunit;

namespace EA.Tests
{
    [Collection("site")]
    public class ViewTests
    {
        private readonly Site _site;

        public ViewTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void AComponentsCurrentAndTargetSpecsShowItsValues()
        {
            var client = _site.SignedIn();
            int category = _site.Category(4);
            // The assessment options are written as label:value lines; the values posted below (1
            // and 3) are expected to be shown as their labels.
            int assessment = client.Input(_site, category, "النضج", "assessment", "منخفض:1\r\nمرتفع:3", 1);
            int text = client.Input(_site, category, "المالك", "text", "", 2);
            string name = Data.Unique("قاعدة بيانات");
            int component = client.Baseline(category, name);
            client.Post("EAM/architect/specs_baseline_save.cshtml?id=" + component, "name", name, "code", "DB-7", "description", "وصف",
                "input-" + assessment, "1", "input-" + text, "إدارة التقنية");
            // The target save posts different values for the same two inputs, so each panel can be
            // told apart by its text.
            client.Post("EAM/architect/specs_target_save.cshtml?id=" + component, "name", name, "code", "DB-7", "description", "وصف",
                "target", "2", "input-" + assessment, "3", "input-" + text, "إدارة البيانات");

            var browser = _site.Browser;
            browser.Open(_site.Product + "EAM/view/index");
            browser.Eval($"$('#mainlink-{category}-baseline').click()");
            // The component links load after the category click, so the click on the link waits
            // for it to exist.
            browser.WaitFor($"$('#panel2-link-{component}').length");
            browser.Eval($"$('#panel2-link-{component}').click()");
            browser.WaitFor("$('#panel3 .component_properties').length");
            var specs = browser.Eval("$('#panel3').text()");
            Assert.Contains("DB-7", specs);
            Assert.Contains("وصف", specs);
            Assert.Contains("منخفض", specs);
            Assert.Contains("إدارة التقنية", specs);

            // Both panels are emptied so the waits below cannot match the baseline content still
            // on screen.
            browser.Eval($"$('#panel2, #panel3').empty() && $('#mainlink-{category}-target').click()");
            browser.WaitFor($"$('#panel2-link-{component}').length");
            browser.Eval($"$('#panel2-link-{component}').click()");
            browser.WaitFor("$('#panel3 .component_properties').length");
            specs = browser.Eval("$('#panel3').text()");
            // This word is not among the posted values; it is expected in the target panel after
            // the target save.
            Assert.Contains("جديد", specs);
            Assert.Contains("مرتفع", specs);
            Assert.Contains("إدارة البيانات", specs);
        }
    }
}
