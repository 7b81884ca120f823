/*
 * Publishes the SysUserMessage entity as a HotChocolate GraphQL object type with nine explicitly
 * bound fields covering sender, recipient, content and read state.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysUserMessageObjectType : ObjectType<SysUserMessage>
{
    protected override void Configure(IObjectTypeDescriptor<SysUserMessage> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.FromUserId);
        descriptor.Field(f => f.ToUserId);
        descriptor.Field(f => f.MsgType);
        descriptor.Field(f => f.Content);
        descriptor.Field(f => f.Title);
        descriptor.Field(f => f.CreatedAt);
        // IsRead and ReadAt are both passed through as stored, and this type does not check that
        // they agree.
        descriptor.Field(f => f.IsRead);
        descriptor.Field(f => f.ReadAt);
    }
}
