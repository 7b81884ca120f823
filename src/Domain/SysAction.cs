/*
 * Holds one system action record (module, name, target, permission, component, label, icon) and
 * copies it field by field. CopyFrom overwrites an existing instance in place, while Clone builds
 * a fresh one. Both take a copyAll switch that decides whether the inherited Id and CreatedAt
 * travel too.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_action系统动作
/// </summary>
public class SysAction : AggregateRoot
{
    /// <summary>
    /// Returned by the GetEntityTargetType override, so callers can read the type name without an
    /// instance.
    /// </summary>
    public const string EntityTargetType = "SysAction";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 目标实体/组件
    /// </summary>
    public string TargetName { get; set; }

    /// <summary>
    /// 权限名称
    /// </summary>
    public string Permission { get; set; }

    /// <summary>
    /// 操作展示组件名称
    /// </summary>
    public string Component { get; set; }

    /// <summary>
    /// 动作文本
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 动作图标
    /// </summary>
    public string Icon { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysAction other, bool copyAll = false)
    {
        Module = other.Module;
        Name = other.Name;
        TargetName = other.TargetName;
        Permission = other.Permission;
        Component = other.Component;
        Label = other.Label;
        Icon = other.Icon;
        // Without copyAll the target keeps its own Id and CreatedAt, so copying into a loaded
        // record changes its content but not its identity.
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
    public SysAction Clone(bool copyAll = false)
    {
        var result = new SysAction
        {
            Module = Module,
            Name = Name,
            TargetName = TargetName,
            Permission = Permission,
            Component = Component,
            Label = Label,
            Icon = Icon
        };
        // Example: cloning an action with Id 7 gives Id 0 and a default CreatedAt unless copyAll
        // is true, in which case both equal the source.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
