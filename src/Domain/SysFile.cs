/*
 * Holds the metadata of one stored file: original name, storage bucket, numeric type, extension
 * without the dot, group and access URL. CopyFrom writes another file's metadata into this one and
 * Clone returns a new record. The copyAll switch decides whether Id and CreatedAt are included.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_file文件
/// </summary>
public class SysFile : AggregateRoot
{
    public const string EntityTargetType = "SysFile";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 文件原始名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 文件的存储容器
    /// </summary>
    public string Bucket { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    public long Type { get; set; }

    /// <summary>
    /// 文件的扩展名(无.)
    /// </summary>
    public string Ext { get; set; }

    /// <summary>
    /// 分组Id(引用sys_file_group表中dn_id)
    /// </summary>
    public long FileGroupId { get; set; }

    /// <summary>
    /// 文件的访问地址
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysFile other, bool copyAll = false)
    {
        Name = other.Name;
        Bucket = other.Bucket;
        Type = other.Type;
        Ext = other.Ext;
        // FileGroupId is a plain long, so a copy lands in the same group as its source.
        FileGroupId = other.FileGroupId;
        Url = other.Url;
        if (copyAll)
        {
            Id = other.Id;
            CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public SysFile Clone(bool copyAll = false)
    {
        var result = new SysFile
        {
            Name = Name,
            Bucket = Bucket,
            Type = Type,
            Ext = Ext,
            FileGroupId = FileGroupId,
            Url = Url
        };
        // Example: Clone() on a file with Id 30 gives Id 0 with the same Url and Bucket, a second
        // record pointing at the same location.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
