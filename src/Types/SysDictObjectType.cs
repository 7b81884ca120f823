/*
 * GraphQL object type for SysDict that exposes its id, label, module, code, system flag, creation
 * time and IsUserChanged flag.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysDictObjectType : ObjectType<SysDict>
{
    protected override void Configure(IObjectTypeDescriptor<SysDict> descriptor)
    {
        // Undeclared SysDict properties do not appear in the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Module);
        descriptor.Field(f => f.Code);
        descriptor.Field(f => f.IsSystem);

        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.IsUserChanged);
    }
}
