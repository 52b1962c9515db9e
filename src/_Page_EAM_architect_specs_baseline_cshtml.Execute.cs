/*
 * Renders an edit form for the component named by the id query value: its name, code, description
 * and each category input. Then, for each category relation, it renders a select and a checkbox
 * list of the components on the other side. The form and every relation control post by AJAX and,
 * on success, reload this same page into #panel3 through reload_specs, so the panel then shows the
 * saved rows. An unknown id renders nothing. The connection is opened per request and closed at
 * the end.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.WebPages;
    using WebMatrix.Data;

    /// <summary>
    /// The current-state specs of the component ?id, loaded into #panel3: the form that
    /// specs_baseline_save.cshtml saves, and the component's relations, which
    /// relations_baseline_save.cshtml edits.
    /// </summary>
    public partial class _Page_EAM_architect_specs_baseline_cshtml
    {
        public override void Execute()
        {
            var db = Database.Open("EA");
            // A missing or unknown id gives null, so the whole body is skipped, but the connection
            // is still closed below.
            var component = db.QuerySingle("select * from EA_components where id=@0", Request.QueryString["id"]);
            if (component != null)
            {
WriteLiteral("\r\n<form id=\"specs_form\" method=\"post\" action=\"specs_baseline_save.cshtml?id=");
Write(component.id);
WriteLiteral("\">\r\n    <table class=\"component_properties\">\r\n        <tr><td><label>الاسم</label></td><td><input type=\"text\" name=\"name\"");
// A null name or code leaves the value attribute out; other values are HTML-encoded by
// WriteAttribute.
WriteAttribute("value", Tuple.Create(" value=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create<Object, Int32>(component.name, 0), false));
WriteLiteral(" /></td></tr>\r\n        <tr><td><label>الرمز</label></td><td><input type=\"text\" name=\"code\"");
WriteAttribute("value", Tuple.Create(" value=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create<Object, Int32>(component.code, 0), false));
WriteLiteral(" /></td></tr>\r\n        <tr><td><label>الوصف</label></td><td><textarea name=\"description\" rows=\"4\">");
Write(component.description);
WriteLiteral("</textarea></td></tr>\r\n");
                // Inputs come in input_order. Each field's current value is read with its own
                // query, so an input without a spec row gets null and shows empty.
                foreach (var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order", component.category_id))
                {
WriteLiteral("        <tr><td><label>");
Write(input.input_title);
WriteLiteral("</label></td><td>");
Write(SpecsFields.Field(input, db.QueryValue("select input_value from EA_components_specs where component_id=@0 and input_id=@1", component.id, input.id)));
WriteLiteral("</td></tr>\r\n");
                }
WriteLiteral("        <tr><td></td><td><button type=\"submit\"><i class=\"las la-save\"></i> حفظ</button></td></tr>\r\n    </table>\r\n</form>\r\n");
                // A relation matches when the component's category is on either side. When both
                // sides are this category, category1 matches first, so the component is treated as
                // component1.
                foreach (var rel in db.Query("select * from ea_categories_relations where category1=@0 or category2=@0", component.category_id))
                {
                    // The component is component1 of the relations when its category is category1.
                    var side = rel.category1 == component.category_id ? 1 : 2;
                    // Rows of this category relation that hold the component on its side; other is
                    // the component id on the opposite side.
                    IEnumerable<dynamic> related = db.Query(side == 1
                        ? "select component2 as other,description from EA_components_relations where categories_relation_id=@0 and component1=@1"
                        : "select component1 as other,description from EA_components_relations where categories_relation_id=@0 and component2=@1", rel.id, component.id);
WriteLiteral("<h3>");
Write(rel.relation);
WriteLiteral(" : ");
// The heading shows the relation and the title of the opposite category.
Write(side == 1 ? rel.category2_title : rel.category1_title);
WriteLiteral("</h3>\r\n<select");
// Choosing a component sends add_select<side>, and choosing the blank option sends
// delete_select<side>, with this.value as the other id; the script below turns an empty id into 0.
WriteAttribute("onchange", Tuple.Create(" onchange=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create("relation(" + side + "," + rel.id + ",this.value,this.value?'add_select" + side + "':'delete_select" + side + "')", 0), false));
WriteLiteral(">\r\n    <option value=\"\"></option>\r\n");
                    // Only components of the opposite category with status 1 are listed, in id
                    // order. The same list feeds both the select and the checkbox table below.
                    IEnumerable<dynamic> others = db.Query("select id,name from EA_components where category_id=@0 and status=1 order by id", side == 1 ? rel.category2 : rel.category1);
                    foreach (var other in others)
                    {
WriteLiteral("    <option");
WriteAttribute("value", Tuple.Create(" value=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create<Object, Int32>(other.id, 0), false));
// Only the first related row is marked selected, so with several relations the select shows that
// one while the checkboxes show all of them.
WriteLiteral(related.Count() > 0 && related.First().other == other.id ? " selected>" : ">");
Write(other.name);
WriteLiteral("</option>\r\n");
                    }
WriteLiteral("</select>\r\n<table class=\"component_properties\">\r\n");
                    foreach (var other in others)
                    {
                        dynamic relation = null;
                        // When several rows link the same pair, the last one read wins.
                        foreach (var row in related)
                        {
                            if (row.other == other.id) { relation = row; }
                        }
                        // Shared start of the script call relation(side, category relation id,
                        // other id, …) for this row's checkbox and save button.
                        var call = "relation(" + side + "," + rel.id + "," + other.id + ",";
WriteLiteral("    <tr><td><input type=\"checkbox\"");
// Checking sends add, and unchecking sends delete.
WriteAttribute("onchange", Tuple.Create(" onchange=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create(call + "this.checked?'add':'delete')", 0), false));
WriteLiteral(relation != null ? " checked /></td><td>" : " /></td><td>");
Write(other.name);
WriteLiteral("</td><td><input type=\"text\"");
// The id desc-<relation>-<other> is how the row's save button finds this text box through jQuery.
WriteAttribute("id", Tuple.Create(" id=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create("desc-" + rel.id + "-" + other.id, 0), false));
WriteAttribute("value", Tuple.Create(" value=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create<Object, Int32>(relation == null ? null : relation.description, 0), false));
// The description box and its save button stay disabled until a relation row exists, so update is
// sent only for linked pairs.
WriteLiteral(relation != null ? "" : " disabled");
WriteLiteral(" /></td><td><button");
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 0), Tuple.Create("\"", 0), Tuple.Create(Tuple.Create("", 0), Tuple.Create(call + "'update',$('#desc-" + rel.id + "-" + other.id + "').val())", 0), false));
WriteLiteral(relation != null ? "" : " disabled");
WriteLiteral("><i class=\"las la-save\"></i></button></td></tr>\r\n");
                    }
WriteLiteral("</table>\r\n");
                }
// Submitting posts the serialized form (fields named input-<id>) to the form's action. Only on
// success does it reload this page; a failed post leaves the form as typed.
WriteLiteral("<script>\r\n    $(\"#specs_form\").submit(function (e) {\r\n        e.preventDefault();\r\n        $.post(this.action, $(this).serialize()).done(reload_specs);\r\n    });\r\n\r\n    function reload_specs() {\r\n        $(\"#panel3\").load(\"specs_baseline.cshtml?id=");
Write(component.id);
// relation() puts this component on its own side and the other id on the opposite side. The save
// page thus receives component1 and component2 in the category relation's order, whichever side
// the component is on.
WriteLiteral("\");\r\n    }\r\n\r\n    // side 1: this component is component1 of the relation; a relation always sends both ids.\r\n    function relation(side, cat_rel_id, other, action, relation_desc) {\r\n        $.post(\"relations_baseline_save.cshtml\", {\r\n            component1: side == 1 ? \"");
Write(component.id);
WriteLiteral("\" : other || \"0\",\r\n            component2: side == 1 ? other || \"0\" : \"");
Write(component.id);
WriteLiteral("\",\r\n            cat_rel_id: cat_rel_id,\r\n            relation_desc: relation_desc || \"\",\r\n            action: action\r\n        }).done(reload_specs);\r\n    }\r\n</script>\r\n");
            }
            // Also reached when no component was found.
            db.Close();
        }
    }
}
