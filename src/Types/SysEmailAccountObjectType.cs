/*
 * GraphQL object type for SysEmailAccount that exposes the address, display name, SMTP settings,
 * user name, status and creation time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysEmailAccountObjectType : ObjectType<SysEmailAccount>
{
    protected override void Configure(IObjectTypeDescriptor<SysEmailAccount> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.EmailAddress);
        descriptor.Field(f => f.DisplayName);
        descriptor.Field(f => f.SmtpServer);
        descriptor.Field(f => f.SmtpPort);
        descriptor.Field(f => f.SmtpSsl);
        descriptor.Field(f => f.UserName);
        // This password field is not bound to the entity and always resolves to an empty string,
        // so no stored value is returned to clients.
        descriptor.Field("password").Resolve(() => "");

        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.Status);
    }
}
