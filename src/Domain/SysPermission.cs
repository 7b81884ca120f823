namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_permission表
/// </summary>
public class SysPermission : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysPermission";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 父ID（支持多级嵌套结构）
    /// </summary>
    public long? ParentId { get; set; }

    /// <summary>
    /// 权限名称（唯一英文标识）
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 所属模块
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 权限标题（中文显示）
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }

    /// <summary>
    /// 类型（dsc:权限类型，1:目录，2:菜单 3:操作）
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 是否系统内置权限
    /// </summary>
    public bool IsSystem { get; set; }

    /// <summary>
    /// 是否隐藏（不在菜单中展示）
    /// </summary>
    public bool IsHidden { get; set; }

    /// <summary>
    /// 排序字段
    /// </summary>
    public int SortIndex { get; set; }

    /// <summary>
    /// 状态（0禁用 1启用 2删除）
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysPermission other, bool copyAll = false)
    {
        ParentId = other.ParentId;
        // Name is copied unchanged, so a copy repeats a name meant to be a unique identifier.
        Name = other.Name;
        Module = other.Module;
        Title = other.Title;
        Remark = other.Remark;
        Type = other.Type;
        IsSystem = other.IsSystem;
        IsHidden = other.IsHidden;
        SortIndex = other.SortIndex;
        Status = other.Status;
        // Id and CreatedAt are kept by default; only the business fields are overwritten.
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
    public SysPermission Clone(bool copyAll = false)
    {
        // The clone keeps ParentId, so it sits under the same parent; child permissions are not
        // cloned.
        var result = new SysPermission
        {
            ParentId = ParentId,
            Name = Name,
            Module = Module,
            Title = Title,
            Remark = Remark,
            Type = Type,
            IsSystem = IsSystem,
            IsHidden = IsHidden,
            SortIndex = SortIndex,
            Status = Status
        };
        // With copyAll the clone has the same key as this record.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
