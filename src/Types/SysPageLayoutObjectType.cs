/*
 * Publishes the SysPageLayout entity as a HotChocolate GraphQL object type limited to the six
 * properties bound below.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysPageLayoutObjectType : ObjectType<SysPageLayout>
{
    protected override void Configure(IObjectTypeDescriptor<SysPageLayout> descriptor)
    {
        // Only the Field calls add schema fields, so any SysPageLayout property not listed here
        // cannot be queried.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.WidgetContainers);
        descriptor.Field(f => f.Layout);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CreatedAt);
    }
}
