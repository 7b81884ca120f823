/*
 * GraphQL object type for SysMenu that exposes identity and module, title and parent links
 * (ParentId and ParentName), and routing data (path, component, query, frame flag). It also
 * exposes type, permissions, status, icon, the system and hidden flags, sort index, creation time
 * and remark.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysMenuObjectType : ObjectType<SysMenu>
{
    protected override void Configure(IObjectTypeDescriptor<SysMenu> descriptor)
    {
        // Explicit binding means that only the fields declared below are queryable, and any other
        // SysMenu property stays hidden until it is added here.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Module);
        descriptor.Field(f => f.Title);
        descriptor.Field(f => f.ParentId);
        descriptor.Field(f => f.ParentName);
        descriptor.Field(f => f.Path);
        descriptor.Field(f => f.Component);
        descriptor.Field(f => f.Query);
        descriptor.Field(f => f.IsFrame);
        descriptor.Field(f => f.Type);
        descriptor.Field(f => f.Perms);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.Icon);
        descriptor.Field(f => f.IsSystem);
        descriptor.Field(f => f.IsHidden);
        descriptor.Field(f => f.SortIndex);

        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.Remark);
    }
}
