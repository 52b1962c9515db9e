namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Routing;
    using WebMatrix.Data;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Page_EAM_diagrams_diagrams_target_cshtml : System.Web.WebPages.WebPage {
        public _Page_EAM_diagrams_diagrams_target_cshtml() {
        }
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        public override void Execute() {
            
            #line 1 "EAM\diagrams\diagrams_target.cshtml"
  
    var db = Database.Open("EA");
    try {
    var category_id = Request.QueryString["cat"];
    var category = db.QuerySingle("select * from ea_categories where id=@0", category_id);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<table");

WriteLiteral(" id=\"items_table\"");

WriteLiteral(">\r\n    <tr>\r\n\r\n        <th><input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" style=\"width:190px;\"");

WriteLiteral(" id=\"diagram_title\"");

WriteLiteral(" placeholder=\"إنشاء تصميم جديد ..\"");

WriteLiteral(" /></th>\r\n        <th");

WriteLiteral(" colspan=\"2\"");

WriteLiteral("><button");

WriteLiteral(" onclick=\"add_diagram()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"las la-plus\"");

WriteLiteral("></i></button></th>\r\n    </tr>\r\n    <tr>\r\n\r\n        <td");

WriteLiteral(" colspan=\"3\"");

WriteLiteral("><input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"search_items\"");

WriteLiteral(" onkeyup=\"search_items()\"");

WriteLiteral(" placeholder=\"بحث سريع..\"");

WriteLiteral(" /></td>\r\n\r\n    </tr>\r\n\r\n");

            
            #line 19 "EAM\diagrams\diagrams_target.cshtml"
    foreach (var row in db.Query("select * from EA_diagrams where target=1 and category_id=@0 ", category_id))
    {

            
            #line default
            #line hidden
WriteLiteral("        <tr>\r\n\r\n            <td><a");

WriteLiteral(" href=\"#\"");

WriteAttribute("id", Tuple.Create(" id=\"", 755), Tuple.Create("\"", 780)
            
            #line 24 "EAM\diagrams\diagrams_target.cshtml"
, Tuple.Create(Tuple.Create("", 760), Tuple.Create("panel2-link-", 760), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 772), Tuple.Create<System.Object, System.Int32>(row.id
            
            #line default
            #line hidden
, 772), false)
);

WriteLiteral(" class=\"panel2-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 801), Tuple.Create("\"", 833), 
            
            #line 24 "EAM\diagrams\diagrams_target.cshtml"
                                                                                      Tuple.Create(Tuple.Create("", 811), Tuple.Create("view_diagram(", 811), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 824), Tuple.Create<System.Object, System.Int32>(row.id
            
            #line default
            #line hidden
, 824), false)
, Tuple.Create(Tuple.Create("", 832), Tuple.Create(")", 832), true)
);

WriteLiteral(">");

            
            #line 24 "EAM\diagrams\diagrams_target.cshtml"
                                                                     Write(row.title);

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n            <td><button");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 880), Tuple.Create("\"", 912), 
            
            #line 25 "EAM\diagrams\diagrams_target.cshtml"
                                                                                    Tuple.Create(Tuple.Create("", 890), Tuple.Create("edit_diagram(", 890), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 903), Tuple.Create<System.Object, System.Int32>(row.id
            
            #line default
            #line hidden
, 903), false)
, Tuple.Create(Tuple.Create("", 911), Tuple.Create(")", 911), true)
);

WriteLiteral("><i");

WriteLiteral(" class=\"las la-edit\"");

WriteLiteral("></i></button></td>\r\n            <td><button");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 980), Tuple.Create("\"", 1011), 
            
            #line 26 "EAM\diagrams\diagrams_target.cshtml"
                                                                                      Tuple.Create(Tuple.Create("", 990), Tuple.Create("del_diagram(", 990), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 1002), Tuple.Create<System.Object, System.Int32>(row.id
            
            #line default
            #line hidden
, 1002), false)
, Tuple.Create(Tuple.Create("", 1010), Tuple.Create(")", 1010), true)
);

WriteLiteral("><i");

WriteLiteral(" class=\"las la-trash\"");

WriteLiteral("></i></button></td>\r\n        </tr>\r\n");

            
            #line 28 "EAM\diagrams\diagrams_target.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n</table>\r\n\r\n<script>\r\n    function edit_diagram(id) {\r\n\r\n\r\n        $(\"#panel3\").load(\"specs_diagram_target.cshtml?id=\" + id);\r\n       $(\".panel2-link\").removeClass(\"panel2-link-active\");\r\n        $(\"#panel2-link-\" + id).addClass(\"panel2-link-active\");\r\n        $(\"#panel3\").scrollTop(0);\r\n    }\r\n\r\n    function view_diagram(id) {\r\n\r\n\r\n        $(\"#panel3\").load(\"diagram_target.cshtml?id=\" + id);\r\n        $(\".panel2-link\").removeClass(\"panel2-link-active\");\r\n        $(\"#panel2-link-\" + id).addClass(\"panel2-link-active\");\r\n        $(\"#panel3\").scrollTop(0);\r\n    }\r\n    function add_diagram() {\r\n\r\n        $.post(\"add_del_target.cshtml?cat=");

            
            #line 52 "EAM\diagrams\diagrams_target.cshtml"
                             Write(HttpUtility.JavaScriptStringEncode(category_id));

            
            #line default
            #line hidden
WriteLiteral(@""",
            {
                ""diagram"": document.getElementById(""diagram_title"").value
            }).done(function (data) {
                $(""#panel3"").load(""specs_diagram_target.cshtml?id="" + Number.parseInt(data));

                $(""#panel2"").load(""diagrams_target.cshtml?cat=");

            
            #line 59 "EAM\diagrams\diagrams_target.cshtml"
                                                            Write(HttpUtility.JavaScriptStringEncode(category_id));

            
            #line default
            #line hidden
WriteLiteral(@""", function (responseTxt, statusTxt, xhr) {
                    if (statusTxt == ""success"") {
                        $(""#panel2"").scrollTop(10000);
                        $("".panel2-link"").removeClass(""panel2-link-active"");
                        $(""#panel2-link-"" + Number.parseInt(data)).addClass(""panel2-link-active"");
                    }
                });

            });


    }





    function del_diagram(id) {
        if (confirm(""هل تريد تأكيد حذف النموذج نهائيا؟"")) {

            $.post(""add_del_target.cshtml?cat=");

            
            #line 80 "EAM\diagrams\diagrams_target.cshtml"
                                 Write(HttpUtility.JavaScriptStringEncode(category_id));

            
            #line default
            #line hidden
WriteLiteral(@""",
            {
                delete_diagram: id+""""
                }).done(function () {
                    $(""#panel2"").load(""diagrams_target.cshtml?cat=");

            
            #line 86 "EAM\diagrams\diagrams_target.cshtml"
                                                            Write(HttpUtility.JavaScriptStringEncode(category_id));

            
            #line default
            #line hidden
WriteLiteral("\");\r\n                 $(\"#panel3\").load(\"empty.cshtml\");\r\n            });\r\n\r\n        }\r\n    }\r\n\r\n    function search_items() {\r\n        // Declare variables\r\n        var input, filter, table, tr, td, i, txtValue;\r\n        input = document.getElementById(\"search_items\");\r\n        filter = input.value.toUpperCase();\r\n        table = document.getElementById(\"items_table\");\r\n        tr = table.getElementsByTagName(\"tr\");\r\n\r\n        // Rows 0 and 1 hold the new-diagram and search boxes, which stay shown.\r\n        for (i = 2; i < tr.length; i++) {\r\n            td = tr[i].getElementsByTagName(\"td\")[0];\r\n            if (td) {\r\n                txtValue = td.textContent || td.innerText;\r\n                if (txtValue.toUpperCase().indexOf(filter) > -1) {\r\n                    tr[i].style.display = \"\";\r\n                } else {\r\n                    tr[i].style.display = \"none\";\r\n                }\r\n            }\r\n        }\r\n    }\r\n\r\n</script>\r\n");

            
            #line 115 "EAM\diagrams\diagrams_target.cshtml"
    
        } finally { db.Close(); }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
