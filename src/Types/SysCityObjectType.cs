/*
 * GraphQL object type for SysCity that exposes its id, code, pinyin, name, status, usage scope,
 * creation time and province id.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysCityObjectType : ObjectType<SysCity>
{
    protected override void Configure(IObjectTypeDescriptor<SysCity> descriptor)
    {
        // Only the declared fields enter the schema, so a new SysCity property needs its own Field
        // call.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Code);
        descriptor.Field(f => f.PinYin);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.UsageScope);

        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.ProvinceId);
    }
}
