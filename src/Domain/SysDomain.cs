/*
 * Holds a domain record, just a name and owning module, with CopyFrom to overwrite an existing
 * instance and Clone to build a new one.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_domain域（业务基础模型）
/// </summary>
public class SysDomain : AggregateRoot
{
    public const string EntityTargetType = "SysDomain";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 域名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 归属模块
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysDomain other, bool copyAll = false)
    {
        Name = other.Name;
        Module = other.Module;
        // Id and CreatedAt move only with copyAll; otherwise this instance keeps its own key.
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
    public SysDomain Clone(bool copyAll = false)
    {
        // Only Name and Module go into the new object here; the key is handled below.
        var result = new SysDomain
        {
            Name = Name,
            Module = Module
        };
        // Without copyAll the clone has Id 0 and a default CreatedAt.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
