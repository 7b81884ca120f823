/*
 * GraphQL object type for SysCurrency that exposes its id, name, code, status, sort index and
 * creation time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysCurrencyObjectType : ObjectType<SysCurrency>
{
    protected override void Configure(IObjectTypeDescriptor<SysCurrency> descriptor)
    {
        // Explicit binding keeps every undeclared SysCurrency property out of the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Code);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.SortIndex);

        descriptor.Field(f => f.CreatedAt);
    }
}
