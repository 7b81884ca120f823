/*
 * GraphQL object type for SysEmailSendRecord that exposes the sending account id, sender, subject,
 * body and HTML flag. It also exposes the recipient fields (To, Cc, Bcc, ReplyTo), the status, the
 * error text and the creation time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysEmailSendRecordObjectType : ObjectType<SysEmailSendRecord>
{
    protected override void Configure(IObjectTypeDescriptor<SysEmailSendRecord> descriptor)
    {
        // Explicit binding: only the fields declared below are part of the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.EmailAccountId);
        descriptor.Field(f => f.From);
        descriptor.Field(f => f.Subject);
        descriptor.Field(f => f.Body);
        descriptor.Field(f => f.IsHtml);
        descriptor.Field(f => f.To);
        descriptor.Field(f => f.Cc);
        descriptor.Field(f => f.Bcc);
        descriptor.Field(f => f.ReplyTo);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.Error);

        descriptor.Field(f => f.CreatedAt);
    }
}
