/*
 * GraphQL object type for SysForm that exposes its id, name, readonly flag, module, label,
 * IsUserChanged flag and creation time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysFormObjectType : ObjectType<SysForm>
{
    protected override void Configure(IObjectTypeDescriptor<SysForm> descriptor)
    {
        // Undeclared SysForm properties are excluded from the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.IsReadonly);
        descriptor.Field(f => f.Module);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.IsUserChanged);

        descriptor.Field(f => f.CreatedAt);
    }
}
