/*
 * Publishes the SysUser entity as a HotChocolate GraphQL object type that binds eleven properties
 * explicitly and adds two string fields whose resolvers ignore the entity.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysUserObjectType : ObjectType<SysUser>
{
    protected override void Configure(IObjectTypeDescriptor<SysUser> descriptor)
    {
        // Explicit binding matters here, because implicit binding would publish every other public
        // SysUser property automatically.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.NickName);
        descriptor.Field(f => f.RealName);
        descriptor.Field(f => f.RoleId);
        // Don't show password to anyone
        descriptor.Field("password").Resolve(() => "");
        // passwordSalt follows the same pattern and always resolves to an empty string.
        descriptor.Field("passwordSalt").Resolve(() => "");
        descriptor.Field(f => f.Avatar);
        descriptor.Field(f => f.Phone);
        descriptor.Field(f => f.Remark);
        descriptor.Field(f => f.CityId);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CreatedAt);
    }
}
