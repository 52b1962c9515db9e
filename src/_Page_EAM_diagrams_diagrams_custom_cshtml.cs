#pragma warning disable 1591

namespace ASP
{
    using System;
    
    #line 1 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 2 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
    
    #line default
    #line hidden
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/EAM/diagrams/diagrams_custom.cshtml")]
    public partial class _Page_EAM_diagrams_diagrams_custom_cshtml : System.Web.WebPages.WebPage
    {
        public _Page_EAM_diagrams_diagrams_custom_cshtml()
        {
        }
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        private static string ScriptUrlValue(string value)
        {
            return value == null ? "" : HttpUtility.JavaScriptStringEncode(Uri.EscapeDataString(value));
        }
        public override void Execute()
        {
            
            #line 1 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
 
var db = Database.Open("EA");
var cat = Request.QueryString["cat"];


#line default
#line hidden
            WriteLiteral("\r\n\r\n<table");

WriteAttribute("id", Tuple.Create(" id=\"", 98), Tuple.Create("\"", 125)
            , Tuple.Create(Tuple.Create("", 103), Tuple.Create("items_table", 103), true)
);

            WriteLiteral(">\r\n    <tr>\r\n\r\n        <th><input type=\"text\"");

WriteAttribute("style", Tuple.Create(" style=\"", 158), Tuple.Create("\"", 191)
            , Tuple.Create(Tuple.Create("", 166), Tuple.Create("width:190px;", 166), true)
);

WriteAttribute("id", Tuple.Create(" id=\"", 191), Tuple.Create("\"", 210)
            , Tuple.Create(Tuple.Create("", 196), Tuple.Create("diagram_title", 196), true)
);

WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 210), Tuple.Create("\"", 244)
            , Tuple.Create(Tuple.Create("", 225), Tuple.Create("إنشاء تصميم جديد ..", 225), true)
);

            WriteLiteral(" /></th>\r\n        <th");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 244), Tuple.Create("\"", 265)
, Tuple.Create(Tuple.Create("", 255), Tuple.Create("2", 255), true)
);

            WriteLiteral("><button");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 285), Tuple.Create("\"", 309)
, Tuple.Create(Tuple.Create("", 295), Tuple.Create("add_diagram()", 295), true)
);

            WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class=\"", 309), Tuple.Create("\"", 329)
, Tuple.Create(Tuple.Create("", 317), Tuple.Create("las", 317), true)
, Tuple.Create(Tuple.Create(" ", 320), Tuple.Create("la-plus", 321), true)
);

            WriteLiteral("></i></button></th>\r\n    </tr>\r\n    <tr>\r\n\r\n        <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 332), Tuple.Create("\"", 353)
, Tuple.Create(Tuple.Create("", 343), Tuple.Create("3", 343), true)
);

            WriteLiteral("><input type=\"text\"");

WriteAttribute("id", Tuple.Create(" id=\"", 399), Tuple.Create("\"", 418)
            , Tuple.Create(Tuple.Create("", 404), Tuple.Create("search_items", 404), true)
);

WriteAttribute("onkeyup", Tuple.Create(" onkeyup=\"", 436), Tuple.Create("\"", 461)
, Tuple.Create(Tuple.Create("", 446), Tuple.Create("search_items()", 446), true)
);

WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 436), Tuple.Create("\"", 461)
            , Tuple.Create(Tuple.Create("", 449), Tuple.Create("بحث سريع..", 449), true)
);

            WriteLiteral(" /></td>\r\n\r\n    </tr>\r\n\r\n");

    foreach (var item in db.Query("select * from EA_diagrams_custom where group_id=@0 ", cat))
    {

WriteLiteral("        <tr>\r\n\r\n            <td><a");

WriteAttribute("href", Tuple.Create(" href=\"", 620), Tuple.Create("\"", 629)
, Tuple.Create(Tuple.Create("", 627), Tuple.Create("#", 627), true)
);

WriteAttribute("id", Tuple.Create(" id=\"", 663), Tuple.Create("\"", 688)
            , Tuple.Create(Tuple.Create("", 668), Tuple.Create("panel2-link-", 668), true)
            , 
#line 45 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                      Tuple.Create(Tuple.Create("", 680), Tuple.Create<System.Object, System.Int32>(item.id, 680), false)

);

            WriteLiteral(" class=\"panel2-link\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 709), Tuple.Create("\"", 741)
, Tuple.Create(Tuple.Create("", 719), Tuple.Create("view_diagram(", 719), true)
            , 
#line 45 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                                                         Tuple.Create(Tuple.Create("", 732), Tuple.Create<System.Object, System.Int32>(item.id, 732), false)
, Tuple.Create(Tuple.Create("", 739), Tuple.Create(")", 739), true)
);

            WriteLiteral(">");

            
            #line 45 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                                                                                                                             Write(item.title);

            
            #line default
            #line hidden
            WriteLiteral("</a></td>\r\n            <td><button");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 788), Tuple.Create("\"", 820)
, Tuple.Create(Tuple.Create("", 798), Tuple.Create("edit_diagram(", 798), true)
            , 
#line 46 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                                                          Tuple.Create(Tuple.Create("", 811), Tuple.Create<System.Object, System.Int32>(item.id, 811), false)
, Tuple.Create(Tuple.Create("", 818), Tuple.Create(")", 818), true)
);

            WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class=\"", 821), Tuple.Create("\"", 841)
, Tuple.Create(Tuple.Create("", 829), Tuple.Create("las", 829), true)
, Tuple.Create(Tuple.Create(" ", 832), Tuple.Create("la-edit", 833), true)
);

            WriteLiteral("></i></button></td>\r\n            <td><button");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 888), Tuple.Create("\"", 919)
, Tuple.Create(Tuple.Create("", 898), Tuple.Create("del_diagram(", 898), true)
            , 
#line 47 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                                                          Tuple.Create(Tuple.Create("", 910), Tuple.Create<System.Object, System.Int32>(item.id, 910), false)
, Tuple.Create(Tuple.Create("", 917), Tuple.Create(")", 917), true)
);

            WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class=\"", 920), Tuple.Create("\"", 942)
, Tuple.Create(Tuple.Create("", 928), Tuple.Create("las", 928), true)
, Tuple.Create(Tuple.Create(" ", 931), Tuple.Create("la-trash", 932), true)
);

            WriteLiteral("></i></button></td>\r\n        </tr>\r\n");

            
            #line 49 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
    }

            
            #line default
            #line hidden
            WriteLiteral("\r\n</table>\r\n\r\n<script>\r\n    function edit_diagram(id) {\r\n\r\n\r\n        $(\"#panel3\").load(\"diagram_custom_edit.cshtml?id=\" + id);\r\n       $(\".panel2-link\").removeClass(\"panel2-link-active\");\r\n        $(\"#panel2-link-\" + id).addClass(\"panel2-link-active\");\r\n        $(\"#panel3\").scrollTop(0);\r\n    }\r\n\r\n    function view_diagram(id) {\r\n\r\n\r\n        $(\"#panel3\").load(\"diagram_custom.cshtml?id=\" + id);\r\n        $(\".panel2-link\").removeClass(\"panel2-link-active\");\r\n        $(\"#panel2-link-\" + id).addClass(\"panel2-link-active\");\r\n        $(\"#panel3\").scrollTop(0);\r\n    }\r\n    function add_diagram() {\r\n\r\n        $.post(\"add_del_custom.cshtml?cat=");

            
            #line 70 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                 WriteLiteral(ScriptUrlValue(cat));

            
            #line default
            #line hidden
            WriteLiteral(@""",
            {
                ""diagram"": document.getElementById(""diagram_title"").value
            }).done(function (data) {
                $(""#panel3"").load(""diagram_custom_edit.cshtml?id="" + Number.parseInt(data));

                $(""#panel2"").load(""diagrams_custom.cshtml?cat=");

            
            #line 75 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                                           WriteLiteral(ScriptUrlValue(cat));

            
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

            $.post(""add_del_custom.cshtml?cat=");

            
            #line 96 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                         WriteLiteral(ScriptUrlValue(cat));

            
            #line default
            #line hidden
            WriteLiteral("\",\r\n            {\r\n                delete_diagram: id+\"\"\r\n                }).done(function () {\r\n                    $(\"#panel2\").load(\"diagrams_custom.cshtml?cat=");

            
            #line 99 "C:\Users\devuser\source\repos\EAcollaborate\EAcollaborate\EAM\diagrams\diagrams_custom.cshtml"
                                                           WriteLiteral(ScriptUrlValue(cat));

            
            #line default
            #line hidden
            WriteLiteral(@""");
                 $(""#panel3"").load(""empty.cshtml"");
            });

        }
    }

    function search_items() {
        // Declare variables
        var input, filter, table, tr, td, i, txtValue;
        input = document.getElementById(""search_items"");
        filter = input.value.toUpperCase();
        table = document.getElementById(""items_table"");
        tr = table.getElementsByTagName(""tr"");

        // Rows 0 and 1 hold the new-diagram and search boxes, which stay shown.
        for (i = 2; i < tr.length; i++) {
            td = tr[i].getElementsByTagName(""td"")[0];
            if (td) {
                txtValue = td.textContent || td.innerText;
                if (txtValue.toUpperCase().indexOf(filter) > -1) {
                    tr[i].style.display = """";
                } else {
                    tr[i].style.display = ""none"";
                }
            }
        }
    }

</script>
");

            db.Close();
        }
    }
}
#pragma warning restore 1591
