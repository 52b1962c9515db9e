/*
 * Helpers that set test data up the way the program does: components, fields and relations through
 * its own pages via the signed-in HttpClient. Categories and category relations have no page, so
 * they go straight into the database through Site. New rows are found again either by the id a
 * page returns as text or by the largest id in the table. Post, Get and Eventually fail the
 * running test through xUnit asserts instead of returning errors.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EA.Tests
{
    /// <summary>Test data made as the program makes it: through its pages, on the behind-the-check copy.</summary>
    public static class Data
    {
        public static string Unique(string name)
        {
            // Appends a space and the first six hex digits of a new GUID, so the same base name
            // gives different text in each call.
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>A category of its own for a test (no page creates categories).</summary>
        public static int Category(this Site site, int menu = 2)
        {
            // The new row's id is then read as the table's largest id, which is this row only as
            // long as nothing else inserts into ea_categories in between.
            site.Rows("insert into ea_categories (title,title_en,menu,parent,list_order,bg_color,corner) values (@0,'test',@1,0,99,'#123456',5)", Unique("فئة"), menu);
            return Convert.ToInt32(site.Value("select max(id) from ea_categories"));
        }

        public static int CategoryRelation(this Site site, int category1, int category2, string relation = "يرتبط")
        {
            site.Rows("insert into ea_categories_relations (category1,category2,category1_title,category2_title,relation) values (@0,@1,'c1','c2',@2)", category1, category2, relation);
            return Convert.ToInt32(site.Value("select max(id) from ea_categories_relations"));
        }

        public static string Post(this HttpClient client, string url, params string[] form)
        {
            var answer = client.PostAsync(url, Site.Form(form)).Result;
            // A 302 Found counts as success as well as any 2xx; on failure the message names the
            // URL and status. form holds alternating field names and values, as every caller
            // passes them.
            Assert.True(answer.IsSuccessStatusCode || answer.StatusCode == System.Net.HttpStatusCode.Found, url + ": " + answer.StatusCode);
            return answer.Content.ReadAsStringAsync().Result;
        }

        public static string Get(this HttpClient client, string url)
        {
            var answer = client.GetAsync(url).Result;
            Assert.True(answer.IsSuccessStatusCode, url + ": " + answer.StatusCode);
            return answer.Content.ReadAsStringAsync().Result;
        }

        /// <summary>A current component, made by architect/add_del_baseline; its id.</summary>
        public static int Baseline(this HttpClient client, int category, string name)
        {
            // The page answers with the new id as text; Trim drops surrounding whitespace, and any
            // non-numeric answer makes int.Parse throw.
            return int.Parse(client.Post("EAM/architect/add_del_baseline.cshtml?cat=" + category, "baseline_component", name).Trim());
        }

        /// <summary>A target component, made by architect/add_del_target; its id.</summary>
        public static int Target(this HttpClient client, int category, string name)
        {
            return int.Parse(client.Post("EAM/architect/add_del_target.cshtml?cat=" + category, "target_component", name).Trim());
        }

        /// <summary>A field of a category, made on admin/index; its id.</summary>
        public static int Input(this HttpClient client, Site site, int category, string title, string type, string options = "", int order = 1)
        {
            // The admin form needs its anti-forgery token, so the page is fetched first and its
            // token posted back with the field.
            client.Post("admin/index?cat=" + category, "__RequestVerificationToken", Token(client.Get("admin/index?cat=" + category)),
                "input_title", title, "input_type", type, "input_default", options, "input_order", order.ToString());
            // The field's id is the largest one for this category, so it is the field just added.
            return Convert.ToInt32(site.Value("select max(id) from ea_category_inputs where category_id=@0", category));
        }

        /// <summary>Waits for what a page's script sets off to reach the database.</summary>
        public static void Eventually(Func<bool> condition)
        {
            // The condition is checked before any sleep: up to 101 checks with 100 ms between
            // them, roughly 10 s, before the assert fails.
            for (int tries = 0; !condition(); tries++)
            {
                Assert.True(tries < 100, "not reached in time");
                System.Threading.Thread.Sleep(100);
            }
        }

        public static string Token(string page)
        {
            // Takes the value attribute only when it comes after the name attribute in the same
            // tag; with no match the result is an empty string.
            return Regex.Match(page, "name=\"__RequestVerificationToken\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
        }

        public static void Relate(this HttpClient client, string action, int component1, int component2, int categoryRelation, string description = "")
        {
            // action is posted as given; the tests pass "add".
            client.Post("EAM/architect/relations_baseline_save.cshtml", "component1", component1.ToString(), "component2", component2.ToString(),
                "cat_rel_id", categoryRelation.ToString(), "relation_desc", description, "action", action);
        }
    }
}
