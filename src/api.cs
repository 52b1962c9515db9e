/*
 * Two POST handlers read a JSON body whose "items" field is a string that itself holds a JSON
 * array. Both run the same checks in the same order: POST method, non-blank body, parseable
 * object, parseable items, at least one item. Each failed check sets status 400, writes a message
 * and returns before the database is opened. The first handler sets the color and value of
 * component pairs that already exist for each item's category relation. The second inserts one
 * component relation row per item. Both close the connection and then write a status object as
 * text.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.WebPages;
using System.Web.Helpers;
using WebMatrix.Data;
namespace ASP
{
    public class _Page_Getmatrice_cshtml : System.Web.WebPages.WebPage
    {

        public _Page_Getmatrice_cshtml()
        {
        }

        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }

        public override void Execute()
        {
            if (!IsPost)
            {
                Response.StatusCode = 400;
                // Response.Write of an object writes its ToString text, not JSON.
                Response.Write(new
                {
                    Message = "Expecting Post"
                });
                return;
            }
            // Retrieve the request stream and reset its position
            var sr = new System.IO.StreamReader(Request.InputStream);
            // Rewinding to the start means the whole body is read even if something earlier in the
            // request consumed the stream.
            sr.BaseStream.Position = 0;

            // Read in the request stream
            string jsonString = sr.ReadToEnd();

            // Check to make sure we actually received some data
            if (String.IsNullOrWhiteSpace(jsonString))
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = "Bad Request. Fetch Error - Empty Request"
                });
                return;
            }
            dynamic data;
            // Read the request stream in as a JsonObject
            try
            {
                data = System.Json.JsonObject.Parse(jsonString);
            }
            catch (Exception ex)
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = ex.Message
                });
                return;
            }

            dynamic items = "[]";

            try
            {
                // items arrives as a string containing an array, for example
                // {"items":"[{\"cat1\":1}]"}. Casting it to string and parsing it a second time
                // yields the array, and any failure here returns 400 with the exception message.
                items = System.Json.JsonArray.Parse((string)data.items);
            }
            catch (Exception ex)
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = ex.Message
                });
                return;
            }

            // An empty array is rejected before any database work.
            if (items.Count < 1)
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = "Empty Request"
                });
                return;
            }

            Database db = Database.Open("EA");

            // Iterate over each response object
            foreach (var item in items)
            {
                // cat1 and cat2 must be JSON numbers castable to int. These titles are only echoed
                // back as "Title1xTitle2" lines.
                var cat1 = db.QueryValue(
                    "select title from ea_categories where id =@0",
                    (int)item.cat1);

                var cat2 = db.QueryValue(
                    "select title from ea_categories where id =@0",
                    (int)item.cat2);

                Response.Write(cat1 + "x" + cat2 + "\n");

                // Unlike cat1 and cat2, cat_relation is read as a string and parsed, so "12" gives
                // 12. A non-numeric value throws a FormatException that is not caught here.
                int cat_relation = Int32.Parse((string)item.cat_relation);



                var row_components = db.Query(
					"select id,name from ea_components where category_id=@0", (int)item.cat1);
				
				var col_components = db.Query(
					"select id,name from ea_components where category_id=@0", (int)item.cat2);
				
				// All pairs of this category relation are fetched once per item and then scanned
				// for every row/column combination. The cost is rows × columns × relations.
				var exist_relation = db.Query(
						"select r_id1,r_id2,relation_type from ea_components_relations where ea_components_relations.categories_relation_id=@0",
						cat_relation);
						
				foreach(var col in col_components)
				{
					foreach(var row in row_components)
					{
					int exist = 0;
					string relationtype="0";
					
					foreach(var relation in exist_relation)
					{
						// Prefixing "" turns both ids into text, so the values compare by their
						// digits whatever numeric type each column returns. Either ordering
						// matches, so a stored pair (5, 9) also covers row 9 with column 5.
						if (
							(""+relation.r_id1==""+row.id && ""+relation.r_id2==""+col.id)
							||
							(""+relation.r_id2==""+row.id && ""+relation.r_id1==""+col.id)
						)
						{
							exist=1;
							relationtype=""+relation.relation_type;
							break;
						}
					}

						if(exist!=0)
						{
							// Only pairs already stored are changed, and none are added. The WHERE
							// clause again accepts both orderings and is limited to this category
							// relation. Every matched pair receives the same color and value from
							// the item.
							db.Execute(
								"update ea_components_relations set color=@2,value=@3 where ((r_id1=@0 and r_id2=@1) or (r_id1=@1 and r_id2=@0)) and categories_relation_id=@4",
								row.id, col.id,(string)item.color,(string)item.value, cat_relation
							);
						}
					}
				}
				
				// This line is written once per item, so a request with several items repeats it.
				Response.Write("all items has been updated");
            }
            db.Close();

           

            // Signal success to the UI
            Response.Write(new
            {
                StatusCode = 200,
                StatusDescription = "OK",
            });
        }
    }

    public class _Page_Getmatrice_category_cshtml : System.Web.WebPages.WebPage
    {

        public _Page_Getmatrice_category_cshtml()
        {
        }

        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }

        public override void Execute()
        {
            if (!IsPost)
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    Message = "Expecting Post"
                });
                return;
            }
            // Retrieve the request stream and reset its position
            var sr = new System.IO.StreamReader(Request.InputStream);
            sr.BaseStream.Position = 0;

            // Read in the request stream
            string jsonString = sr.ReadToEnd();

            // Check to make sure we actually received some data
            if (String.IsNullOrWhiteSpace(jsonString))
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = "Bad Request. Fetch Error - Empty Request"
                });
                return;
            }
            dynamic data;
            // Read the request stream in as a JsonObject
            try
            {
                data = System.Json.JsonObject.Parse(jsonString);
            }
            catch (Exception ex)
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = ex.Message
                });
                return;
            }

            dynamic items = "[]";
           
            try
            {
                items = System.Json.JsonArray.Parse((string)data.items);
            }
            catch (Exception ex)
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = ex.Message
                });
                return;
            }

            // The database is opened only after every check passes, so early returns need no
            // cleanup.
            if (items.Count < 1)
            {
                Response.StatusCode = 400;
                Response.Write(new
                {
                    StatusCode = 400,
                    StatusDescription = "Empty Request"
                });
                return;
            }

            Database db = Database.Open("EA");

			// Iterate over each response object
			foreach (var item in items)
			{
				int cat_relation=Int32.Parse((string)item.cat_relation);
				
				// Each item adds a new row. Its title is stored as relation_type, and component1
				// and component2 must be JSON numbers castable to int.
				db.Execute(
					"INSERT INTO ea_components_relations (component_1,component_2,relation_type,description, categories_relation_id)  VALUES (@0,@1,@2,@3,@4)",
					(int)item.component1, (int)item.component2,(string)item.title,(string)item.description, cat_relation
				);
			}
			db.Close();

			// Signal success to the UI
			Response.Write(new
			{
				StatusCode = 200,
				StatusDescription = "OK",
			});
		}
	}
}
