/*
 * Holds a form definition: name, read-only flag, module, display label and user-change flag.
 * CopyFrom overwrites this form with another's values and Clone builds a new form. Both copy Id
 * and CreatedAt only when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_form表单
/// </summary>
public class SysForm : AggregateRoot
{
    public const string EntityTargetType = "SysForm";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 表单名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 只读
    /// </summary>
    public bool IsReadonly { get; set; }

    /// <summary>
    /// 归属模块
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 表单标签（显示名称）
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 是否被用户改动过
    /// </summary>
    public bool IsUserChanged { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysForm other, bool copyAll = false)
    {
        Name = other.Name;
        // IsReadonly is copied like the other fields; neither copy method looks at it or refuses
        // to write a read-only form.
        IsReadonly = other.IsReadonly;
        Module = other.Module;
        Label = other.Label;
        IsUserChanged = other.IsUserChanged;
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
    public SysForm Clone(bool copyAll = false)
    {
        var result = new SysForm
        {
            Name = Name,
            IsReadonly = IsReadonly,
            Module = Module,
            Label = Label,
            IsUserChanged = IsUserChanged
        };
        // Example: cloning form Id 4 without copyAll gives Id 0 and the same Name and Module; with
        // copyAll it is Id 4 again.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
