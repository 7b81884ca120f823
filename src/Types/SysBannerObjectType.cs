/*
 * GraphQL object type for SysBanner that exposes its id, label, image URL, description, sort
 * index, link and link type, scope, status and creation time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysBannerObjectType : ObjectType<SysBanner>
{
    protected override void Configure(IObjectTypeDescriptor<SysBanner> descriptor)
    {
        // Binding is explicit, so any SysBanner property not declared below is left out of the
        // schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.ImageUrl);
        descriptor.Field(f => f.Desc);
        descriptor.Field(f => f.SortIndex);
        descriptor.Field(f => f.Href);
        descriptor.Field(f => f.HrefType);
        descriptor.Field(f => f.BannerScope);
        descriptor.Field(f => f.Status);

        descriptor.Field(f => f.CreatedAt);
    }
}
