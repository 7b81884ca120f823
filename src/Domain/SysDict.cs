/*
 * Holds a dictionary-type record: label, module, code and the IsSystem and IsUserChanged flags.
 * CopyFrom writes the source's values into this instance and Clone returns a new instance. Both
 * copy Id and CreatedAt only when copyAll is set.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_dict字典类型表
/// </summary>
public class SysDict : AggregateRoot
{
    public const string EntityTargetType = "SysDict";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 字典名称
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 字典标识编码（同一模块下唯一）
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 是否是系统内置字典
    /// </summary>
    public bool IsSystem { get; set; }

    /// <summary>
    /// 是否被用户修改过
    /// </summary>
    public bool IsUserChanged { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysDict other, bool copyAll = false)
    {
        Label = other.Label;
        Module = other.Module;
        Code = other.Code;
        // Both flags are copied as they are; copying neither sets IsUserChanged nor clears it.
        IsSystem = other.IsSystem;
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
    public SysDict Clone(bool copyAll = false)
    {
        var result = new SysDict
        {
            Label = Label,
            Module = Module,
            Code = Code,
            IsSystem = IsSystem,
            IsUserChanged = IsUserChanged
        };
        // Any property added to this class must also be added to CopyFrom and to this initializer,
        // or copies silently drop it.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
