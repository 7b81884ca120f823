/*
 * GraphQL object type for SysDictItem that exposes the item's value, label, image, tag style,
 * status, sort order and creation time. It also carries both the parent reference as DictId and
 * DictCode, plus the module and the IsUserChanged flag.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysDictItemObjectType : ObjectType<SysDictItem>
{
    protected override void Configure(IObjectTypeDescriptor<SysDictItem> descriptor)
    {
        // Binding is explicit, so only the properties declared below are queryable.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Value);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Image);
        descriptor.Field(f => f.DictId);
        descriptor.Field(f => f.TagStyle);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.DictCode);
        descriptor.Field(f => f.Module);

        descriptor.Field(f => f.CreatedAt);
        descriptor.Field(f => f.SortIndex);
        descriptor.Field(f => f.IsUserChanged);
    }
}
