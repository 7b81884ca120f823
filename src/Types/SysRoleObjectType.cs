/*
 * Publishes the SysRole entity as a HotChocolate GraphQL object type with six explicitly bound
 * fields and no custom resolvers.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysRoleObjectType : ObjectType<SysRole>
{
    protected override void Configure(IObjectTypeDescriptor<SysRole> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Code);
        // Permission is exposed in whatever form the SysRole property holds it, with no conversion
        // here.
        descriptor.Field(f => f.Permission);
        descriptor.Field(f => f.IsEnabled);
        descriptor.Field(f => f.CreatedAt);
    }
}
