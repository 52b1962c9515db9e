/*
 * End-to-end checks of the diagrams feature: baseline, target and custom diagrams, their
 * components and the relation lines between them. Setup goes through the signed-in client and the
 * Data helpers, the page scripts run in the shared headless browser, and Count checks the database
 * rows each step leaves behind. The page scripts post without being awaited, so the tests poll the
 * database with Data.Eventually before reading it. Baseline and target membership of a diagram's
 * component is held in a single ea_diagrams_components row with two flags, which the target test
 * checks directly.
 */
using Xunit;

namespace EA.Tests
{
    [Collection("site")]
    public class DiagramsTests
    {
        private readonly Site _site;

        public DiagramsTests(Site site)
        {
            _site = site;
        }

        private long Count(string table, string where, params object[] args)
        {
            return (long)_site.Value($"select count(*) from {table} where {where}", args);
        }

        [Fact]
        public void BaselineAndTargetDiagramsAreListedAddedAndDeleted()
        {
            var client = _site.SignedIn();
            int category = _site.Category();
            string baselineTitle = Data.Unique("مخطط حالي"), targetTitle = Data.Unique("مخطط مستهدف");
            // Each add page answers with the new diagram's id as text.
            int baseline = int.Parse(client.Post("EAM/diagrams/add_del_baseline.cshtml?cat=" + category, "diagram", baselineTitle).Trim());
            int target = int.Parse(client.Post("EAM/diagrams/add_del_target.cshtml?cat=" + category, "diagram", targetTitle).Trim());

            var list = client.Get("EAM/diagrams/diagrams_baseline.cshtml?cat=" + category);
            Assert.Contains(baselineTitle, list);
            Assert.DoesNotContain(targetTitle, list);
            list = client.Get("EAM/diagrams/diagrams_target.cshtml?cat=" + category);
            // The target list shows the baseline diagram as well as the target one, while the
            // baseline list shows only its own.
            Assert.Contains(baselineTitle, list);
            Assert.Contains(targetTitle, list);

            int component = client.Baseline(category, Data.Unique("عنصر"));
            client.Post("EAM/diagrams/add_del_baseline_component.cshtml?id=" + baseline, "component", component.ToString());
            client.Post("EAM/diagrams/add_del_baseline.cshtml?cat=" + category, "delete_diagram", baseline.ToString());
            client.Post("EAM/diagrams/add_del_target.cshtml?cat=" + category, "delete_diagram", target.ToString());
            // Deleting both diagrams leaves none in the category, and the component added to the
            // baseline one goes with it.
            Assert.Equal(0L, Count("ea_diagrams", "category_id=@0", category));
            Assert.Equal(0L, Count("ea_diagrams_components", "diagram_id=@0", baseline));
            Assert.DoesNotContain(targetTitle, client.Get("EAM/diagrams/diagrams_target.cshtml?cat=" + category));
        }

        [Fact]
        public void ABaselineDiagramsComponentsAndTickedRelationsAreDrawn()
        {
            var client = _site.SignedIn();
            int category = _site.Category(), other = _site.Category();
            int categoryRelation = _site.CategoryRelation(category, other, "يخدم");
            string name = Data.Unique("بوابة"), partnerName = Data.Unique("خدمة");
            int component = client.Baseline(category, name), partner = client.Baseline(other, partnerName);
            client.Relate("add", component, partner, categoryRelation);
            // The only relation whose component1 is this component, so it is the one Relate just
            // added.
            int relation = (int)_site.Value("select id from ea_components_relations where component1=@0", component);
            int diagram = int.Parse(client.Post("EAM/diagrams/add_del_baseline.cshtml?cat=" + category, "diagram", Data.Unique("مخطط")).Trim());

            var browser = _site.Browser;
            browser.Open(_site.Behind + "EAM/diagrams/index");
            // Loads the diagram's component panel into #panel3 the same way the index page's links
            // do.
            browser.Eval($"$('#panel3').load('specs_diagram_baseline.cshtml?id={diagram}')");
            browser.WaitFor("$('#add_diagram_component option').length");
            // val() returns a truthy jQuery object, so add_component() runs after the choice is
            // set; the checkbox that then appears lists the component's relations.
            browser.Eval($"$('#add_diagram_component').val('{component}') && add_component()");
            browser.WaitFor("$('#panel3 :checkbox').length");
            Assert.Contains(partnerName, browser.Eval("$('#panel3').text()"));
            // Ticking the relation makes the page's script save it without the test waiting on it.
            browser.Eval("$('#panel3 :checkbox').first().click()");
            int diagramComponent = (int)_site.Value("select id from ea_diagrams_components where diagram_id=@0", diagram);
            // Polling ends once the target-table row exists; the baseline table must then hold the
            // same pair, so one tick writes to both tables.
            Data.Eventually(() => Count("ea_diagrams_relations_target", "diagram_component_id=@0 and components_relation_id=@1", diagramComponent, relation) == 1);
            Assert.Equal(1L, Count("ea_diagrams_relations_baseline", "diagram_component_id=@0 and components_relation_id=@1", diagramComponent, relation));

            browser.Eval($"$('#panel3').load('diagram_baseline.cshtml?id={diagram}')");
            // Two items are drawn: the component and its related partner from the other category.
            browser.WaitFor("$('#editor .DItem').length == 2");
            Assert.Contains(name, browser.Eval("$('#editor').text()"));
            Assert.Contains(partnerName, browser.Eval("$('#editor').text()"));
            // The line's label is the category relation's text given in the setup.
            Assert.Equal("يخدم", browser.Eval("$('#editor svg text').text()"));

            // Unticking removes the line; removing the component removes its row, as it was never changed in the target.
            client.Post("EAM/diagrams/add_del_baseline_relation.cshtml?id=" + diagramComponent, "relation", relation.ToString(), "action", "delete");
            // Deleting the relation through the page removes its row from the target table too,
            // and the drawn page no longer holds a line.
            Assert.Equal(0L, Count("ea_diagrams_relations_target", "diagram_component_id=@0", diagramComponent));
            Assert.DoesNotContain("type: \"line\"", client.Get("EAM/diagrams/diagram_baseline.cshtml?id=" + diagram));
            client.Post("EAM/diagrams/add_del_baseline_component.cshtml?id=" + diagram, "delete_component", diagramComponent.ToString());
            Assert.Equal(0L, Count("ea_diagrams_components", "diagram_id=@0", diagram));
        }

        [Fact]
        public void ATargetDiagramKeepsItsOwnComponentsAndRelations()
        {
            var client = _site.SignedIn();
            int category = _site.Category(), other = _site.Category();
            int categoryRelation = _site.CategoryRelation(category, other, "يغذي");
            int current = client.Baseline(category, Data.Unique("حالي")), added = client.Target(category, Data.Unique("جديد"));
            int partner = client.Baseline(other, Data.Unique("شريك"));
            client.Relate("add", added, partner, categoryRelation);
            // The relation starts at the target-only component and ends at the partner from the
            // other category.
            int relation = (int)_site.Value("select id from ea_components_relations where component1=@0", added);
            int diagram = int.Parse(client.Post("EAM/diagrams/add_del_baseline.cshtml?cat=" + category, "diagram", Data.Unique("مخطط")).Trim());
            client.Post("EAM/diagrams/add_del_baseline_component.cshtml?id=" + diagram, "component", current.ToString());
            // Adding the same component on the target side keeps the single row found below, the
            // one the baseline side made, rather than adding a second row.
            client.Post("EAM/diagrams/add_del_target_component.cshtml?id=" + diagram, "component", current.ToString());
            client.Post("EAM/diagrams/add_del_target_component.cshtml?id=" + diagram, "component", added.ToString());
            // shared is in both sides of the diagram; own is only in the target side.
            int shared = (int)_site.Value("select id from ea_diagrams_components where diagram_id=@0 and component_id=@1", diagram, current);
            int own = (int)_site.Value("select id from ea_diagrams_components where diagram_id=@0 and component_id=@1", diagram, added);
            // Rows gives one array per row, here baseline then target: the target-only component
            // is flagged for the target side alone.
            Assert.Equal(new object[] { false, true }, _site.Rows("select baseline,target from ea_diagrams_components where id=@0", own)[0]);

            client.Post("EAM/diagrams/add_del_target_relation.cshtml?id=" + own, "relation", relation.ToString(), "action", "add");
            var page = client.Get("EAM/diagrams/diagram_target.cshtml?id=" + diagram);
            // The target page writes its shapes as script objects, so the test looks for their
            // text: both components and a line from added to partner.
            Assert.Contains($"id: {added}, type: \"EAComponent\"", page);
            Assert.Contains($"id: {partner}, type: \"EAComponent\"", page);
            Assert.Contains($"from: {added}, to: {partner}", page);
            Assert.Contains("يغذي", page);
            // A relation added on the target side writes nothing to the baseline relation table.
            Assert.Equal(0L, Count("ea_diagrams_relations_baseline", "diagram_component_id=@0", own));

            // A component that is also in the baseline only leaves the target; one of the target alone is deleted.
            client.Post("EAM/diagrams/add_del_target_component.cshtml?id=" + diagram, "delete_component", shared.ToString());
            // Removing a component that is in both sides clears only its target flag, and its row
            // stays.
            Assert.Equal(new object[] { true, false }, _site.Rows("select baseline,target from ea_diagrams_components where id=@0", shared)[0]);
            client.Post("EAM/diagrams/add_del_target_component.cshtml?id=" + diagram, "delete_component", own.ToString());
            // Removing a target-only component deletes its row and its target relations.
            Assert.Equal(0L, Count("ea_diagrams_components", "id=@0", own));
            Assert.Equal(0L, Count("ea_diagrams_relations_target", "diagram_component_id=@0", own));
        }

        [Fact]
        public void CustomDiagramsAreAddedEditedSavedViewedAndDeleted()
        {
            var client = _site.SignedIn();
            string title = Data.Unique("هيكل تنظيمي");
            // Custom diagrams use the fixed category id 2 rather than a category of the test's
            // own.
            int diagram = int.Parse(client.Post("EAM/diagrams/add_del_custom.cshtml?cat=2", "diagram", title).Trim());
            Assert.Contains(title, client.Get("EAM/diagrams/diagrams_custom.cshtml?cat=2"));

            var browser = _site.Browser;
            browser.Open(_site.Behind + "EAM/diagrams/index");
            browser.Eval("$('#panel2').load('diagrams_custom.cshtml?cat=2')");
            browser.WaitFor($"$('#panel2').text().indexOf('{title}') >= 0");
            // A search term no title contains; the keyup handler filters the list, so no link
            // remains visible while the search box stays shown.
            browser.Eval("$('#search_items').val('لا يوجد').trigger('keyup')");
            Assert.Equal("true", browser.Eval("$('#search_items').is(':visible') && !$('#panel2 a.panel2-link:visible').length"));
            browser.Eval($"$('#panel3').load('diagram_custom_edit.cshtml?id={diagram}')");
            // A new custom diagram starts with one card whose text is "main".
            browser.WaitFor("$('#editor .dhx-shape').length == 1");
            Assert.Contains("\"type\":\"card\"", browser.Eval("$('#diagram_data').val()"));
            Assert.Equal("main", browser.Eval("$('#editor').text()"));
            const string data = "[{\"id\":\"a\",\"text\":\"<b>المدير</b>\",\"type\":\"card\"},{\"id\":\"b\",\"text\":\"الموظف\",\"type\":\"card\"},{\"type\":\"line\",\"from\":\"a\",\"to\":\"b\"}]";
            // data is placed inside a single-quoted script string, so it must not contain a single
            // quote.
            browser.Eval($"$('#diagram_data').val('{data}') && save_diagram()");
            browser.WaitFor("$('#editor .dhx-shape').length == 2");
            // save_diagram posts without being awaited, so the stored text is polled until it
            // equals data exactly.
            Data.Eventually(() => (string)_site.Value("select diagram_data from ea_diagrams_custom where id=@0", diagram) == data);

            browser.Eval($"$('#panel3').empty().load('diagram_custom.cshtml?id={diagram}')");
            // The view page redraws the saved data: two cards and the line between them.
            browser.WaitFor("$('#editor .dhx-shape').length == 2 && $('#editor line').length == 1");
            Assert.Equal(title, browser.Eval("$('#panel3 h2').text()"));
            Assert.Contains("المدير", browser.Eval("$('#editor').text()"));

            // Deleting through the same page that added it removes the title from the list.
            client.Post("EAM/diagrams/add_del_custom.cshtml?cat=2", "delete_diagram", diagram.ToString());
            Assert.DoesNotContain(title, client.Get("EAM/diagrams/diagrams_custom.cshtml?cat=2"));
        }
    }
}
