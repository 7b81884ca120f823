/*
 * GraphQL object type for SysArea that exposes only id, name, code, status, city id and creation
 * time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysAreaObjectType : ObjectType<SysArea>
{
    protected override void Configure(IObjectTypeDescriptor<SysArea> descriptor)
    {
        // With explicit binding, a new SysArea property stays out of the schema until a Field call
        // is added here.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Code);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CityId);

        descriptor.Field(f => f.CreatedAt);
    }
}
