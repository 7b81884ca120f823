/*
 * Publishes the SysSetting entity as a HotChocolate GraphQL object type, exposing seven properties
 * including the Key and Value pair.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysSettingObjectType : ObjectType<SysSetting>
{
    protected override void Configure(IObjectTypeDescriptor<SysSetting> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Key);
        descriptor.Field(f => f.Value);
        descriptor.Field(f => f.Label);
        // IsFront is bound like the other fields, and this type applies no filtering based on its
        // value.
        descriptor.Field(f => f.IsFront);
        descriptor.Field(f => f.Description);
        descriptor.Field(f => f.CreatedAt);
    }
}
