/*
 * GraphQL object type for SysFileGroup that exposes only its id, name, sort index and creation
 * time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysFileGroupObjectType : ObjectType<SysFileGroup>
{
    protected override void Configure(IObjectTypeDescriptor<SysFileGroup> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.SortIndex);

        descriptor.Field(f => f.CreatedAt);
    }
}
