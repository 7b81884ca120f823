/*
 * GraphQL object type for SysFile that exposes its id, name, bucket, type, extension, group id,
 * URL and creation time.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Types;

public class SysFileObjectType : ObjectType<SysFile>
{
    protected override void Configure(IObjectTypeDescriptor<SysFile> descriptor)
    {
        // Any SysFile property left undeclared here stays out of the schema.
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Bucket);
        descriptor.Field(f => f.Type);
        descriptor.Field(f => f.Ext);
        descriptor.Field(f => f.FileGroupId);
        descriptor.Field(f => f.Url);

        descriptor.Field(f => f.CreatedAt);
    }
}
