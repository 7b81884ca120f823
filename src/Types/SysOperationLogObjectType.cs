/*
 * Exposes the SysOperationLog entity through GraphQL as a HotChocolate object type whose schema
 * contains only the nine properties named in Configure, from Id to CreatedAt.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysOperationLogObjectType : ObjectType<SysOperationLog>
{
    protected override void Configure(IObjectTypeDescriptor<SysOperationLog> descriptor)
    {
        // With explicit binding, a property later added to SysOperationLog stays out of the schema
        // until a Field line names it here.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.TargetId);
        descriptor.Field(f => f.TargetSn);
        descriptor.Field(f => f.TargetType);
        descriptor.Field(f => f.Content);
        descriptor.Field(f => f.UserId);
        descriptor.Field(f => f.UserName);
        descriptor.Field(f => f.UserRole);
        descriptor.Field(f => f.CreatedAt);
    }
}
