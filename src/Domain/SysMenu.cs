namespace Sysato.Module.Sys.Domain;

/// <summary>
/// SysMenu表
/// </summary>
public class SysMenu : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysMenu";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 菜单名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 所属模块
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 标题
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// 父id
    /// </summary>
    public long? ParentId { get; set; }

    /// <summary>
    /// 父级名称（冗余字段，方便前端展示）
    /// </summary>
    public string ParentName { get; set; }

    /// <summary>
    /// 路由地址
    /// </summary>
    public string Path { get; set; }

    /// <summary>
    /// 组件路径
    /// </summary>
    public string Component { get; set; }

    /// <summary>
    /// 路由参数
    /// </summary>
    public string Query { get; set; }

    /// <summary>
    /// 是否为外链
    /// </summary>
    public bool IsFrame { get; set; }

    /// <summary>
    /// 菜单类型
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 权限标识
    /// </summary>
    public string Perms { get; set; }

    /// <summary>
    /// 菜单状态（0为正常 1为停用）
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 菜单图标
    /// </summary>
    public string Icon { get; set; }

    /// <summary>
    /// 是否是系统内置菜单（不可删除）
    /// </summary>
    public bool IsSystem { get; set; }

    /// <summary>
    /// 是否在菜单中隐藏（通常用于按钮显示）
    /// </summary>
    public bool IsHidden { get; set; }

    /// <summary>
    /// 显示顺序
    /// </summary>
    public int? SortIndex { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysMenu other, bool copyAll = false)
    {
        Name = other.Name;
        Module = other.Module;
        Title = other.Title;
        // ParentId and ParentName are copied together, so the redundant parent name stays paired
        // with the parent ID.
        ParentId = other.ParentId;
        ParentName = other.ParentName;
        Path = other.Path;
        Component = other.Component;
        Query = other.Query;
        IsFrame = other.IsFrame;
        Type = other.Type;
        Perms = other.Perms;
        Status = other.Status;
        Icon = other.Icon;
        IsSystem = other.IsSystem;
        IsHidden = other.IsHidden;
        SortIndex = other.SortIndex;
        Remark = other.Remark;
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
    public SysMenu Clone(bool copyAll = false)
    {
        // The clone keeps ParentId, so it sits under the same parent; child menus are not cloned.
        var result = new SysMenu
        {
            Name = Name,
            Module = Module,
            Title = Title,
            ParentId = ParentId,
            ParentName = ParentName,
            Path = Path,
            Component = Component,
            Query = Query,
            IsFrame = IsFrame,
            Type = Type,
            Perms = Perms,
            Status = Status,
            Icon = Icon,
            IsSystem = IsSystem,
            IsHidden = IsHidden,
            SortIndex = SortIndex,
            Remark = Remark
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
