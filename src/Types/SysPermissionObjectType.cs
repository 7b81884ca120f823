/*
 * Publishes the SysPermission entity as a HotChocolate GraphQL object type whose twelve fields map
 * straight onto entity properties without custom resolvers.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysPermissionObjectType : ObjectType<SysPermission>
{
    protected override void Configure(IObjectTypeDescriptor<SysPermission> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        // ParentId is returned as a plain value, and this type defines no resolver that loads the
        // record it refers to.
        descriptor.Field(f => f.ParentId);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Module);
        descriptor.Field(f => f.Title);
        descriptor.Field(f => f.Remark);
        descriptor.Field(f => f.Type);
        descriptor.Field(f => f.IsSystem);
        descriptor.Field(f => f.IsHidden);
        descriptor.Field(f => f.SortIndex);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CreatedAt);
    }
}
