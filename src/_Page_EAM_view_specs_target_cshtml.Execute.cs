/*
 * Renders the component from the id query value as a read-only table. It shows the name, code,
 * description, the target state's status text and each category input's target value, with
 * assessments shown by label through SpecsFields.Shown. An unknown id renders only an empty
 * response.
 */
namespace ASP
{
    using WebMatrix.Data;

    /// <summary>
    /// The component ?id read-only in its target state, loaded into #panel3: its name, code,
    /// description, target state and each input's target value.
    /// </summary>
    public partial class _Page_EAM_view_specs_target_cshtml
    {
        public override void Execute()
        {
            var db = Database.Open("EA");
            var component = db.QuerySingle("select * from EA_components where id=@0", Request.QueryString["id"]);
            if (component != null)
            {
WriteLiteral("\r\n<table class=\"component_properties\">\r\n    <tr><td><label>الاسم</label></td><td>");
Write(component.name);
WriteLiteral("</td></tr>\r\n    <tr><td><label>الرمز</label></td><td>");
Write(component.code);
WriteLiteral("</td></tr>\r\n    <tr><td><label>الوصف</label></td><td>");
Write(component.description);
WriteLiteral("</td></tr>\r\n    <tr><td><label>الوضع المستقبلي</label></td><td>");
// component.target is an id in EA_target_status. The status text of that row is shown, and nothing
// is shown when no row matches.
Write(db.QueryValue("select status from EA_target_status where id=@0", component.target));
WriteLiteral("</td></tr>\r\n");
                foreach (var input in db.Query("select * from EA_category_inputs where category_id=@0 order by input_order", component.category_id))
                {
WriteLiteral("    <tr><td><label>");
Write(input.input_title);
WriteLiteral("</label></td><td>");
// Reads input_value_target rather than input_value, so the values shown are the planned ones.
Write(SpecsFields.Shown(input, db.QueryValue("select input_value_target from EA_components_specs where component_id=@0 and input_id=@1", component.id, input.id)));
WriteLiteral("</td></tr>\r\n");
                }
WriteLiteral("</table>\r\n");
            }
            db.Close();
        }
    }
}
