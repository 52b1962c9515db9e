/*
 * Exercises the architect pages and the read-only view section end to end. Components are made
 * through signed-in HTTP clients; then the menus, specs forms and relation controls are driven in
 * a browser, and the results are checked against the database. Browser steps open the Behind
 * address, where the _PageStart checks are left out, except for the view menu, which opens on
 * Product. A form submit is awaited by adding a sent class and waiting until the reloaded panel no
 * longer has it.
 */
using System;
using Xunit;

namespace EA.Tests
{
    [Collection("site")]
    public class ArchitectTests
    {
        private readonly Site _site;

        public ArchitectTests(Site site)
        {
            _site = site;
        }

        /// <summary>
        /// Reads one spec column for a component and input. The result is null when there is no
        /// row, the value is null, or the value is not a string.
        /// </summary>
        private string Spec(int component, int input, string column = "input_value")
        {
            return _site.Value($"select {column} from ea_components_specs where component_id=@0 and input_id=@1", component, input) as string;
        }

        // The architect menu and its read-only copy in the view section (which has no licence check) list the same things.
        [Theory]
        [InlineData("architect")]
        [InlineData("view")]
        public void TheMenuListsTheCategoriesAndACategoryItsComponentsWhichTheFilterNarrows(string section)
        {
            var client = _site.SignedIn();
            int category = _site.Category(3);
            string first = Data.Unique("أول"), second = Data.Unique("ثان"), added = Data.Unique("مستهدف");
            // Two current components and one target-only component: the baseline list must leave
            // out the target one, while the target list shows all three.
            client.Baseline(category, first);
            client.Baseline(category, second);
            client.Target(category, added);

            var browser = _site.Browser;
            browser.Open((section == "view" ? _site.Product : _site.Behind) + "EAM/" + section + "/index");
            var menu = browser.Eval("$('.panel1').text()");
            Assert.Contains("الأهداف الاستراتيجية", menu);
            Assert.Contains("الخوادم", menu);
            Assert.Contains("المبادرات", menu);

            // Clicking the category's baseline link loads its components into #panel2; the wait
            // ends when the second name appears.
            browser.Eval($"$('#mainlink-{category}-baseline').click()");
            browser.WaitFor($"$('#panel2').text().indexOf('{second}') >= 0");
            Assert.DoesNotContain(added, browser.Eval("$('#panel2').text()"));
            // Typing the last six characters of first's name and raising keyup must leave exactly
            // one visible link, and that link must be first.
            browser.Eval($"$('#search_items').val('{first.Substring(first.Length - 6)}').trigger('keyup')");
            Assert.Equal("1", browser.Eval("$('#items_table a.panel2-link:visible').length"));
            Assert.Contains(first, browser.Eval("$('#items_table a.panel2-link:visible').text()"));

            // The target list includes the current components as well as the added one.
            browser.Eval($"$('#mainlink-{category}-target').click()");
            browser.WaitFor($"$('#panel2').text().indexOf('{added}') >= 0");
            Assert.Contains(first, browser.Eval("$('#panel2').text()"));

            // A list asked for without a category is empty.
            Assert.DoesNotContain(first, client.Get($"EAM/{section}/components_target.cshtml"));
        }

        [Fact]
        public void AddingAndDeletingComponentsKeepsTheirSpecsAndRelationsInStep()
        {
            // Signed in as huda, so the spec rows created for new components record that user.
            var client = _site.SignedIn("huda");
            int category = _site.Category(), other = _site.Category();
            int relation = _site.CategoryRelation(category, other);
            int input = client.Input(_site, category, "الحقل", "text");
            int current = client.Baseline(category, Data.Unique("حالي"));
            int target = client.Target(category, Data.Unique("مستهدف"));
            int partner = client.Baseline(other, Data.Unique("شريك"));

            // A current component gets status true, target 1 and parent 0; a target component gets
            // status false and target 2.
            Assert.Equal(new object[] { true, 1, 0 }, _site.Rows("select status,target,parent from ea_components where id=@0", current)[0]);
            Assert.Equal(new object[] { false, 2, 0 }, _site.Rows("select status,target,parent from ea_components where id=@0", target)[0]);
            // Adding the target component created an empty spec row for the category's input,
            // holding the user.
            Assert.Equal(new object[] { "", "", "huda" }, _site.Rows("select input_value,input_value_target,userid from ea_components_specs where component_id=@0 and input_id=@1", target, input)[0]);
            // An empty component name is refused with the answer 0.
            Assert.Equal("0", client.Post("EAM/architect/add_del_baseline.cshtml?cat=" + category, "baseline_component", "").Trim());

            // current is component1 of one relation and target is component2 of the other, so the
            // deletions must clear relations on both sides.
            client.Relate("add", current, partner, relation);
            client.Relate("add", partner, target, relation);
            client.Post("EAM/architect/add_del_baseline.cshtml?cat=" + category, "delete_component", current.ToString());
            client.Post("EAM/architect/add_del_target.cshtml?cat=" + category, "delete_component", target.ToString());
            // Each deleted component leaves no component row, spec rows or relations behind.
            foreach (var id in new[] { current, target })
            {
                Assert.Equal(0L, _site.Value("select count(*) from ea_components where id=@0", id));
                Assert.Equal(0L, _site.Value("select count(*) from ea_components_specs where component_id=@0", id));
                Assert.Equal(0L, _site.Value("select count(*) from ea_components_relations where component1=@0 or component2=@0", id));
            }
        }

        [Fact]
        public void TheCurrentSpecsFormSavesItsValuesAndCopiesThemToTheUnchangedTarget()
        {
            var client = _site.SignedIn("omar");
            int category = _site.Category();
            // Text, check, assessment and multi_select inputs, in that order, cover the control
            // types that Field builds.
            int text = client.Input(_site, category, "المورد", "text", "", 1);
            int check = client.Input(_site, category, "مفعل", "check", "", 2);
            int assessment = client.Input(_site, category, "التقييم", "assessment", "ضعيف:1\r\nجيد:2", 3);
            int platforms = client.Input(_site, category, "المنصات", "multi_select", "ويب\r\nجوال\r\nمكتب", 4);
            int component = client.Baseline(category, Data.Unique("نظام"));

            var browser = _site.Browser;
            browser.SignIn(_site.Behind, "omar");
            browser.Open(_site.Behind + "EAM/architect/index");
            // getComponents_baseline is called directly instead of clicking the menu; the
            // component's link then opens its specs form in #panel3.
            browser.Eval($"getComponents_baseline({category})");
            browser.WaitFor($"$('#panel2-link-{component}').length");
            browser.Eval($"$('#panel2-link-{component}').click()");
            browser.WaitFor("$('#specs_form').length");
            // The && chain runs each step because every jQuery call returns a truthy object.
            browser.Eval($"$('[name=code]').val('SYS-1') && $('[name=input-{text}]').val('أوراكل') && $('[name=input-{check}]').prop('checked', true)");
            // A multiple select takes an array. The sent class marks the old form, so the wait
            // below ends only after the reload replaces it.
            browser.Eval($"$('[name=input-{assessment}]').val('2') && $('[name=input-{platforms}]').val(['ويب', 'مكتب']) && $('#specs_form').addClass('sent').submit()");
            browser.WaitFor("$('#specs_form').length && !$('#specs_form').hasClass('sent')");
            // The reloaded form shows the saved values: the box is checked, and assessment 2 is
            // selected as جيد.
            Assert.Equal("true", browser.Eval($"$('[name=input-{check}]').prop('checked')"));
            Assert.Equal("جيد", browser.Eval($"$('[name=input-{assessment}] option:selected').text()"));

            Assert.Equal("SYS-1", _site.Value("select code from ea_components where id=@0", component));
            Assert.NotNull(_site.Value("select last_update from ea_components where id=@0", component));
            // The text value was also copied to input_value_target, because the target state was
            // left unchanged.
            Assert.Equal("أوراكل", Spec(component, text, "input_value_target"));
            Assert.Equal("Yes", Spec(component, check));
            Assert.Equal("2", Spec(component, assessment));
            // The two chosen platforms are stored as one comma list, the form that Field splits
            // again.
            Assert.Equal("ويب,مكتب", Spec(component, platforms));
            Assert.Equal("omar", _site.Value("select userid from ea_components_specs where component_id=@0 and input_id=@1", component, text));

            // An unchecked check is stored as "No"; once the target state is changed, it no longer follows.
            client.Post("EAM/architect/specs_target_save.cshtml?id=" + component, "name", "نظام", "code", "SYS-1", "description", "", "target", "2",
                "input-" + text, "أوراكل", "input-" + check, "Yes");
            client.Post("EAM/architect/specs_baseline_save.cshtml?id=" + component, "name", "نظام", "code", "SYS-1", "description", "",
                "input-" + text, "ساب");
            // After the target state changed, the baseline save updates only current values, and
            // the target values keep أوراكل and Yes.
            Assert.Equal("No", Spec(component, check));
            Assert.Equal("ساب", Spec(component, text));
            Assert.Equal("أوراكل", Spec(component, text, "input_value_target"));
            Assert.Equal("Yes", Spec(component, check, "input_value_target"));
        }

        [Fact]
        public void TheTargetSpecsFormSavesTheTargetStateAndARemovalMarksTheRelationsRemoved()
        {
            var client = _site.SignedIn("lina");
            int category = _site.Category(), other = _site.Category();
            int relation = _site.CategoryRelation(category, other);
            int check = client.Input(_site, category, "مفعل", "check");
            int component = client.Baseline(category, Data.Unique("خدمة"));
            int partner = client.Baseline(other, Data.Unique("شريك"));
            client.Relate("add", component, partner, relation);

            var browser = _site.Browser;
            browser.SignIn(_site.Behind, "lina");
            browser.Open(_site.Behind + "EAM/architect/index");
            browser.Eval($"getComponents_target({category})");
            browser.WaitFor($"$('#panel2-link-{component}').length");
            browser.Eval($"$('#panel2-link-{component}').click()");
            browser.WaitFor("$('#specs_form [name=target]').length");
            // An unchanged component opens with target 1.
            Assert.Equal("1", browser.Eval("$('[name=target]').val()"));
            browser.Eval($"$('[name=name]').val('خدمة ملغاة') && $('[name=target]').val('6') && $('#specs_form').addClass('sent').submit()");
            browser.WaitFor("$('#specs_form').length && !$('#specs_form').hasClass('sent')");
            Assert.Equal("6", browser.Eval("$('[name=target]').val()"));

            // The name and target 6 are saved on the component; the unchecked box is stored as No
            // in the target column.
            Assert.Equal(new object[] { "خدمة ملغاة", 6 }, _site.Rows("select name,target from ea_components where id=@0", component)[0]);
            Assert.Equal("No", Spec(component, check, "input_value_target"));
            // The component's relation takes the same target 6. The category's last_update and a
            // log row with the user are also written.
            Assert.Equal(6, _site.Value("select target from ea_components_relations where component1=@0", component));
            Assert.NotNull(_site.Value("select last_update from ea_categories where id=@0", category));
            Assert.Equal("lina", _site.Value("select userid from ea_logs where component_id=@0", component));
        }

        [Fact]
        public void TheRelationsOfTheSpecsPageAreAddedDescribedAndDeleted()
        {
            var client = _site.SignedIn();
            int category = _site.Category(), other = _site.Category();
            int relation = _site.CategoryRelation(category, other, "يستضيف");
            int component = client.Baseline(category, Data.Unique("تطبيق"));
            int first = client.Baseline(other, Data.Unique("خادم")), second = client.Baseline(other, Data.Unique("خادم"));
            // Counts the relations that have the component as component1.
            Func<long> count = () => (long)_site.Value("select count(*) from ea_components_relations where component1=@0", component);

            var browser = _site.Browser;
            browser.Open(_site.Behind + "EAM/architect/index");
            // Loads the specs page straight into #panel3, without the menu.
            browser.Eval($"$('#panel3').load('specs_baseline.cshtml?id={component}')");
            browser.WaitFor("$('#panel3 h3').length");
            Assert.Contains("يستضيف", browser.Eval("$('#panel3 h3').text()"));
            // Checking the first row's box (first in id order, so the first server) sends add. Its
            // description box is enabled once the reload shows the new row.
            browser.Eval($"$('#panel3 :checkbox').first().prop('checked', true).trigger('change')");
            browser.WaitFor($"$('#desc-{relation}-{first}').prop('disabled') == false");
            // Types the description and clicks the save button in the next cell, which sends
            // update. The sent class on h3 marks the panel that the reload replaces.
            browser.Eval($"$('#panel3 h3').addClass('sent') && $('#desc-{relation}-{first}').val('رئيسي').parent().next().find('button').click()");
            browser.WaitFor("$('#panel3 h3').length && !$('#panel3 h3').hasClass('sent')");
            Assert.Equal("رئيسي", browser.Eval($"$('#desc-{relation}-{first}').val()"));
            // The new relation is stored with status true and target 1.
            Assert.Equal(new object[] { first, "رئيسي", true, 1 }, _site.Rows("select component2,description,status,target from ea_components_relations where component1=@0", component)[0]);

            // One chosen in the select replaces the others; an empty choice removes them all.
            browser.Eval($"$('#panel3 select').val('{second}').trigger('change')");
            browser.WaitFor($"$('#desc-{relation}-{second}').prop('disabled') == false");
            // Choosing second in the select leaves second as the only related component.
            Assert.Equal(second, _site.Value("select component2 from ea_components_relations where component1=@0", component));
            Assert.Equal(1L, count());
            // Choosing the blank option removes every relation of this category relation for the
            // component.
            browser.Eval($"$('#panel3 select').val('').trigger('change')");
            browser.WaitFor($"$('#desc-{relation}-{second}').prop('disabled')");
            Assert.Equal(0L, count());

            // Over HTTP, add followed by delete leaves no relation.
            client.Relate("add", component, first, relation);
            client.Relate("delete", component, first, relation);
            Assert.Equal(0L, count());
            // Here the component is component2, the side 2 case of the page.
            client.Relate("add", first, component, relation);
            // add_select2 replaces the existing first→component row, so second is now the
            // component1.
            client.Relate("add_select2", second, component, relation);
            Assert.Equal(second, _site.Value("select component1 from ea_components_relations where component2=@0", component));
            // delete_select2 with other 0 clears every relation in which the component is
            // component2.
            client.Relate("delete_select2", 0, component, relation);
            Assert.Equal(0L, _site.Value("select count(*) from ea_components_relations where component2=@0", component));
        }
    }
}
