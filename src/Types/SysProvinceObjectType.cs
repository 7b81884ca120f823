/*
 * Publishes the SysProvince entity as a HotChocolate GraphQL object type limited to the five
 * properties bound below.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysProvinceObjectType : ObjectType<SysProvince>
{
    protected override void Configure(IObjectTypeDescriptor<SysProvince> descriptor)
    {
        // Without this call HotChocolate would also infer fields from the remaining public
        // properties of SysProvince.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Code);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.Status);
    }
}
