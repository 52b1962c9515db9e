/*
 * Drives the admin pages and the two matrix endpoints over HTTP against the shared Site fixture,
 * then checks the database rows they leave. Each test creates fresh categories through Site and
 * asserts only on rows tied to them. Form posts carry the anti-forgery token taken from the page
 * fetched just before.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace EA.Tests
{
    /// <summary>
    /// The xUnit collection "site" makes these tests share one Site fixture with the other classes
    /// in that collection, and xUnit runs them one after another.
    /// </summary>
    [Collection("site")]
    public class AdminApiTests
    {
        private readonly Site _site;

        public AdminApiTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void ACategorysFieldsAreAddedEditedAndDeletedAfterAFirstVisit()
        {
            // A second category gets a date field, so the first category's page must show its own
            // fields and not that one.
            int category = _site.Category(), other = _site.Category();
            var client = _site.SignedIn();
            client.Input(_site, category, "أول", "text", "", 1);
            int field = client.Input(_site, category, "المستوى", "select", "عال\r\nمنخفض", 2);
            client.Input(_site, other, "حقل آخر", "date");

            // A first visit of a page with a form per field, then a save.
            var fresh = _site.SignedIn();
            // A new client loads the admin page for the first time, and the token is taken from
            // that page.
            var page = fresh.Get("admin/index?cat=" + category);
            Assert.Contains("المستوى", page);
            Assert.DoesNotContain("حقل آخر", page);
            // The edit post names the field by edit=<id>. The stored row must then hold the new
            // title, type, default and order 5 while keeping its category.
            fresh.Post($"admin/index?cat={category}&edit={field}", "__RequestVerificationToken", Data.Token(page),
                "input_title", "الأهمية", "input_type", "assessment", "input_default", "عالية:3", "input_order", "5");
            Assert.Equal(new object[] { "الأهمية", "assessment", "عالية:3", 5, category },
                _site.Rows("select input_title,input_type,input_default,input_order,category_id from ea_category_inputs where id=@0", field)[0]);
            // The other category's page still lists its own field after the edit.
            Assert.Contains("حقل آخر", fresh.Get("admin/index?cat=" + other));

            // Deleting posts del=<id> with a token from a fresh GET. The row is then gone and its
            // title leaves the page.
            fresh.Post("admin/index?cat=" + category, "__RequestVerificationToken", Data.Token(fresh.Get("admin/index?cat=" + category)), "del", field.ToString());
            Assert.Equal(0L, _site.Value("select count(*) from ea_category_inputs where id=@0", field));
            Assert.DoesNotContain("الأهمية", fresh.Get("admin/index?cat=" + category));
        }

        /// <summary>
        /// Posts the CSV as the multipart file field import. With withToken, the token comes from a
        /// GET of the import page, so each call fetches that page first.
        /// </summary>
        private HttpResponseMessage Import(HttpClient client, int category, string csv, bool withToken = true)
        {
            var form = new MultipartFormDataContent();
            if (withToken)
            {
                form.Add(new StringContent(Data.Token(client.Get("admin/import?cat=" + category))), "__RequestVerificationToken");
            }
            form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(csv)), "import", "components.csv");
            return client.PostAsync("admin/import?cat=" + category, form).Result;
        }

        [Fact]
        public void ACsvImportCreatesComponentsWithTheirValuesThatTheCatalogsShow()
        {
            var client = _site.SignedIn();
            int category = _site.Category();
            int vendor = client.Input(_site, category, "المورد", "text", "", 1);
            int rating = client.Input(_site, category, "التقييم", "assessment", "ضعيف:1\r\nجيد:2", 2);
            string name = Data.Unique("نظام مستورد");

            // A header with no data rows still answers OK and creates no component.
            Assert.Equal(HttpStatusCode.OK, Import(client, category, "code,name,description,المورد,التقييم\r\n").StatusCode);
            Assert.Equal(0L, _site.Value("select count(*) from ea_components where category_id=@0", category));
            // An upload that does not come from the page's own form is refused.
            Assert.NotEqual(HttpStatusCode.OK, Import(client, category, $"code,name,description\r\nIMP-0,{name},x\r\n", false).StatusCode);
            // The refused upload also leaves the category without components.
            Assert.Equal(0L, _site.Value("select count(*) from ea_components where category_id=@0", category));

            // One full row, then a blank line and a two-cell line. The asserts read the first
            // component (IMP-1, status true, target 1, parent 0) and count two spec rows, one for
            // each input column.
            Assert.Equal(HttpStatusCode.OK, Import(client, category, $"code,name,description,المورد,التقييم\r\nIMP-1,{name},مستورد,أوراكل,2\r\n\r\nناقص,سطر\r\n").StatusCode);
            Assert.Equal(new object[] { "IMP-1", name, true, 1, 0 }, _site.Rows("select code,name,status,target,parent from ea_components where category_id=@0", category)[0]);
            Assert.Equal(2L, _site.Value("select count(*) from ea_components_specs where component_id in (select id from ea_components where category_id=@0)", category));

            // The current catalog shows the assessment label جيد for the stored 2, and the target
            // catalog shows the unchanged-state text.
            var current = _site.Client(false).Get("EAM/catalogs/components_baseline.cshtml?cat=" + category);
            Assert.Contains(name, current);
            Assert.Contains("<td>أوراكل</td>", current);
            Assert.Contains("<td>جيد</td>", current);
            var target = _site.Client(false).Get("EAM/catalogs/components_target.cshtml?cat=" + category);
            Assert.Contains(name, target);
            Assert.Contains("بدون تغيير", target);
            Assert.Contains(name, client.Get("EAM/architect/components_baseline.cshtml?cat=" + category));
        }

        /// <summary>
        /// Posts the body as application/json through Client(false).
        /// </summary>
        private HttpResponseMessage Json(string endpoint, string body)
        {
            return _site.Client(false).PostAsync(endpoint, new StringContent(body, Encoding.UTF8, "application/json")).Result;
        }

        [Fact]
        public void TheMatrixEndpointsTakeTheirItemsAndRefuseBadRequests()
        {
            var client = _site.SignedIn();
            int rows = _site.Category(), columns = _site.Category();
            int relation = _site.CategoryRelation(rows, columns);
            int a = client.Baseline(rows, "أ"), b = client.Baseline(columns, "ب"), c = client.Baseline(columns, "ج");
            // items is a JSON array held inside a JSON string. The C# text \\\" becomes \" in the
            // body, so the outer value of items is a string that itself parses as the array.
            var items = $"[{{\\\"cat_relation\\\":\\\"{relation}\\\",\\\"component1\\\":{a},\\\"component2\\\":{b},\\\"title\\\":\\\"يستخدم\\\",\\\"description\\\":\\\"و1\\\"}}," +
                $"{{\\\"cat_relation\\\":\\\"{relation}\\\",\\\"component1\\\":{a},\\\"component2\\\":{c},\\\"title\\\":\\\"يخزن\\\",\\\"description\\\":\\\"و2\\\"}}]";
            var answer = Json("Getmatrice_category", "{\"items\":\"" + items + "\"}");
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            Assert.Contains("StatusCode = 200", answer.Content.ReadAsStringAsync().Result);
            // Both items become relation rows under the category relation.
            Assert.Equal(2, _site.Rows("select component_1,component_2,relation_type,description from ea_components_relations where categories_relation_id=@0", relation).Count);
            // Ordered by id, the second row is the a→c item with its title and description.
            Assert.Equal(new object[] { a, c, "يخزن", "و2" }, _site.Rows("select component_1,component_2,relation_type,description from ea_components_relations where categories_relation_id=@0 order by id", relation)[1]);

            // Getmatrice answers with text that starts with the rows category title, an x and the
            // columns category title, and ends with the response's status description.
            answer = Json("Getmatrice", $"{{\"items\":\"[{{\\\"cat1\\\":{rows},\\\"cat2\\\":{columns},\\\"cat_relation\\\":\\\"{relation}\\\",\\\"color\\\":\\\"red\\\",\\\"value\\\":\\\"1\\\"}}]\"}}");
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            var text = answer.Content.ReadAsStringAsync().Result;
            Assert.StartsWith(_site.Value("select title from ea_categories where id=@0", rows) + "x" + _site.Value("select title from ea_categories where id=@0", columns), text);
            Assert.EndsWith("StatusCode = 200, StatusDescription = OK }", text);

            // A pair that already has a relation (either way round) takes the new colour and value.
            _site.Rows("insert into ea_components_relations (r_id1,r_id2,relation_type,categories_relation_id) values (@0,@1,'x',@2)", b, a, relation);
            answer = Json("Getmatrice", $"{{\"items\":\"[{{\\\"cat1\\\":{rows},\\\"cat2\\\":{columns},\\\"cat_relation\\\":\\\"{relation}\\\",\\\"color\\\":\\\"blue\\\",\\\"value\\\":\\\"2\\\"}}]\"}}");
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            // The row inserted as b→a is updated in place with the new colour and value.
            Assert.Equal(new object[] { "blue", "2" }, _site.Rows("select color,value from ea_components_relations where r_id1=@0 and r_id2=@1", b, a)[0]);

            // A GET is refused. On both endpoints, an empty body, malformed JSON and an empty
            // items array are each refused too.
            Assert.Equal(HttpStatusCode.BadRequest, _site.Client(false).GetAsync("Getmatrice").Result.StatusCode);
            foreach (var endpoint in new[] { "Getmatrice", "Getmatrice_category" })
            {
                foreach (var body in new[] { "", "{items:", "{\"items\":\"[]\"}" })
                {
                    Assert.Equal(HttpStatusCode.BadRequest, Json(endpoint, body).StatusCode);
                }
            }
        }
    }
}
