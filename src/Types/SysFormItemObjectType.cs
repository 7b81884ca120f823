/*
 * GraphQL object type for SysFormItem. It exposes the item's links to its form and form group, its
 * required flag and validation rules, and its span. It also exposes the custom, editable and
 * user-changed flags, the label, value format, control type and parameters, sort index and
 * creation time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysFormItemObjectType : ObjectType<SysFormItem>
{
    protected override void Configure(IObjectTypeDescriptor<SysFormItem> descriptor)
    {
        // Binding is explicit, so a new SysFormItem property needs its own Field call below.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.FormId);
        descriptor.Field(f => f.FormGroupId);
        descriptor.Field(f => f.Required);
        descriptor.Field(f => f.ValidationRules);
        descriptor.Field(f => f.Span);
        descriptor.Field(f => f.IsCustom);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.ValueFormat);
        descriptor.Field(f => f.ControlType);
        descriptor.Field(f => f.ControlParams);
        descriptor.Field(f => f.SortIndex);

        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.IsUserChanged);
        descriptor.Field(f => f.Editable);
    }
}
