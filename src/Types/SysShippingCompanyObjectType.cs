/*
 * Publishes the SysShippingCompany entity as a HotChocolate GraphQL object type restricted to four
 * fields.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysShippingCompanyObjectType : ObjectType<SysShippingCompany>
{
    protected override void Configure(IObjectTypeDescriptor<SysShippingCompany> descriptor)
    {
        // Explicit binding keeps any other SysShippingCompany properties out of the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.IsEnabled);
        descriptor.Field(f => f.CreatedAt);
    }
}
