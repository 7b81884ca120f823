/*
 * Publishes the SysSvgIcon entity as a HotChocolate GraphQL object type with five fields.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysSvgIconObjectType : ObjectType<SysSvgIcon>
{
    protected override void Configure(IObjectTypeDescriptor<SysSvgIcon> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        // Data is returned unchanged from the entity, so any query that selects it receives the
        // full stored value.
        descriptor.Field(f => f.Data);
        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.Remark);
    }
}
