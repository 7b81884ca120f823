/*
 * Holds a file group, made of a name and a long sort value, and copies it into an existing
 * instance or a new one, with Id and CreatedAt copied only under copyAll.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_file_group文件分组
/// </summary>
public class SysFileGroup : AggregateRoot
{
    public const string EntityTargetType = "SysFileGroup";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public long SortIndex { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysFileGroup other, bool copyAll = false)
    {
        Name = other.Name;
        // SortIndex is copied unchanged, so a copy sorts in the same place as its source until
        // changed.
        SortIndex = other.SortIndex;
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
    public SysFileGroup Clone(bool copyAll = false)
    {
        var result = new SysFileGroup
        {
            Name = Name,
            SortIndex = SortIndex
        };
        // Without copyAll the clone's Id stays 0.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
