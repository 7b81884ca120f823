/*
 * Publishes the SysPage entity as a HotChocolate GraphQL object type with exactly seven fields,
 * each read directly from an entity property.
 */
using HotChocolate.Types;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysPageObjectType : ObjectType<SysPage>
{
    protected override void Configure(IObjectTypeDescriptor<SysPage> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Code);
        descriptor.Field(f => f.Setting);
        // LayoutId is returned as a plain value, and this type adds no resolver that fetches the
        // record it refers to.
        descriptor.Field(f => f.LayoutId);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CreatedAt);
    }
}
