namespace ASP {
    using System;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/catalogs/components_target.cshtml")]
    public class _Page_EAM_catalogs_components_target_cshtml : System.Web.WebPages.WebPage {
        
        public _Page_EAM_catalogs_components_target_cshtml() {
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        public override void Execute() {
WebMatrix.Data.Database db = WebMatrix.Data.Database.Open("EA");
try {

	string cat = Request.QueryString["cat"];

	var category= db.QuerySingle("select * from ea_categories where id=@0", cat);
	

int i = 1;

WriteLiteral("\r\n");

 WriteLiteral("<h1>");

 
Write(category?.title);

 WriteLiteral("</h1>\r\n");




 WriteLiteral("<button");

WriteLiteral(" class=\"exportToExcel\"");

WriteLiteral(" style=\"float:right;\"");

WriteLiteral(">Export to XLS</button>\r\n");



 WriteLiteral("<table");

WriteLiteral(" class=\"sheetjs\"");

WriteLiteral(">\r\n    \r\n    <thead>\r\n        <tr>\r\n            <th>N</th>\r\n            <th>" +
"الرمز</th>\r\n            <th>الاسم</th>\r\n            <th>الوصف</th>\r\n\r\n");



	foreach (var input in db.Query("select   input_title from EA_category_inputs where category_id=@0 order by input_order  ", cat))
	{
 WriteLiteral("                <th>");

 
Write(input.input_title);

 WriteLiteral("</th>\r\n");


	}

 WriteLiteral("            <th>الوضع المستقبلي</th>\r\n\r\n        </tr>\r\n\r\n    </thead>\r\n\r" +
"\n    <tbody>\r\n");

	foreach (var component in db.Query("select EA_components.id,name,code,description,EA_components.status,target,EA_target_status.status as target_status from EA_components inner join EA_target_status on EA_components.target=EA_target_status.id where category_id=@0 and target!=6 ",cat))
	{
 WriteLiteral("            <tr>\r\n                <th>");

 
Write(i);

 WriteLiteral("</th>\r\n                <td>");

 
Write(component.code);

 WriteLiteral("</td>\r\n                <td>");

 
Write(component.name);

 WriteLiteral("</td>\r\n                <td>");

 
Write(component.description);

 WriteLiteral("</td>\r\n");


		foreach (var inp in db.Query("select EA_components_specs.input_value_target,EA_category_inputs.input_default,EA_category_inputs.input_type from EA_components_specs inner join EA_category_inputs on EA_components_specs.input_id =EA_category_inputs.id  where EA_category_inputs.category_id=@0 and EA_components_specs.component_id=@1  order by EA_category_inputs.input_order  ",cat,component.id))
		{
			if (inp.input_type == "assessment")
			{
				// A value that matches no option still gets its (empty) cell, so later columns stay under their headers.
				bool shown = false;
				foreach(var option in inp.input_default.Replace("\r","").Split('\n'))
				{
					if(option.Contains(":") && inp.input_value_target==option.Split(':')[1])
					{
					 shown = true;
					 WriteLiteral("                                <td>");

					 
Write(option.Split(':')[0]);

					 WriteLiteral("</td>\r\n");

					}
				}
				if (!shown)
				{
					WriteLiteral("                                <td></td>\r\n");
				}
				continue;
			}

 WriteLiteral("                            <td>");

 
Write(inp.input_value_target);

 WriteLiteral("</td>\r\n");



		}
 WriteLiteral("\r\n                <td>");

 
Write(component.target_status);

 WriteLiteral("</td>\r\n\r\n\r\n\r\n            </tr>\r\n");



		i++;
	}

 WriteLiteral("    </tbody>\r\n</table>\r\n<script");

WriteAttribute("src", Tuple.Create(" src=\"", 2453), Tuple.Create("\"", 2488)
, Tuple.Create(Tuple.Create("", 2459), Tuple.Create<System.Object, System.Int32>(Href("~/assets/js/jquery.sheetjs.js")
, 2459), false)
);

WriteLiteral("></script>\r\n<script>\r\n    $(function () {\r\n        $(\".exportToExcel\").click(fun" +
"ction (e) {\r\n            var table = $(\".sheetjs\");\r\n            if (table && table.l" +
"ength) {\r\n                var preserveColors = (table.hasClass(\'table2excel_with_col" +
"ors\') ? true : false);\r\n                $(table).table2excel({\r\n                    exc" +
"lude: \".noxsl\",\r\n                    name: \"");

 
Write(category?.title);

WriteLiteral("\",\r\n                    filename: \"");

 
Write(category?.title);

WriteLiteral(@"_"" + new Date().toISOString().replace(/[\-\:\.]/g, """") + "".xls"",
                    fileext: "".xls"",
                    exclude_img: true,
                    exclude_links: true,
                    exclude_inputs: true,
                    preserveColors: preserveColors
                });
            }
        });

    });
</script>
");

} finally { db.Close(); }
        }
    }
}
