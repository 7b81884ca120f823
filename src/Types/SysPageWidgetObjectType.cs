/*
 * Publishes the SysPageWidget entity as a HotChocolate GraphQL object type, binding nine of its
 * properties explicitly and leaving every other property out of the schema.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysPageWidgetObjectType : ObjectType<SysPageWidget>
{
    protected override void Configure(IObjectTypeDescriptor<SysPageWidget> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        // SysPageId is exposed as a raw value, with no resolver that loads the page it refers to.
        descriptor.Field(f => f.SysPageId);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.WidgetSetting);
        descriptor.Field(f => f.WidgetName);
        descriptor.Field(f => f.LocatedIn);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.SortIndex);
        descriptor.Field(f => f.CreatedAt);
    }
}
