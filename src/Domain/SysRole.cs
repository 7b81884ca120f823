/*
 * Holds a role with name, code, permission string and enabled flag. It copies that role into an
 * existing one (CopyFrom) or a new one (Clone), taking Id and CreatedAt along only when copyAll is
 * true.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_role表
/// </summary>
public class SysRole : AggregateRoot
{
    public const string EntityTargetType = "SysRole";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 唯一标识
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 权限
    /// </summary>
    public string Permission { get; set; }

    /// <summary>
    /// 启用/禁用
    /// </summary>
    public bool IsEnabled { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysRole other, bool copyAll = false)
    {
        Name = other.Name;
        Code = other.Code;
        // Permission is one string copied whole; whatever it holds is shared verbatim with the
        // copy.
        Permission = other.Permission;
        IsEnabled = other.IsEnabled;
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
    public SysRole Clone(bool copyAll = false)
    {
        var result = new SysRole
        {
            Name = Name,
            Code = Code,
            Permission = Permission,
            IsEnabled = IsEnabled
        };
        // Without copyAll the clone gets Id 0 and a default CreatedAt, while IsEnabled matches the
        // source.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
