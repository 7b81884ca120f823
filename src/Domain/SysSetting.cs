/*
 * Holds one named system parameter as an aggregate root: a key, its value, a label, a front-end
 * visibility flag and a description. CopyFrom overwrites this instance from another setting, and
 * Clone builds a new one. Both leave Id and CreatedAt alone unless copyAll is set.
 */
using Moonlit.Domain;

namespace Sysato.Module.Sys.Domain;

public class SysSetting : AggregateRoot
{
    /// <summary>
    /// 审查日志的目标类型枚举值。
    /// </summary>
    public const string EntityTargetType = "SysSetting";

    /// <inheritdoc />
    public override string GetEntityTargetType()
    {
        // Returns the constant rather than a computed type name, so the audit target value stays
        // the same if the class is renamed.
        return EntityTargetType;
    }

    /// <summary>
    /// 参数名
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// 参数值
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// 说明标签
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 是否前端显示
    /// </summary>
    public bool IsFront { get; set; } = false;

    /// <summary>
    /// 备注
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// 从另一个系统参数copy属性值
    /// </summary>
    public void CopyFrom(SysSetting other, bool copyAll = false)
    {
        // A null other throws on this first read, before any field has changed.
        Key = other.Key;
        Value = other.Value;
        Label = other.Label;
        IsFront = other.IsFront;
        Description = other.Description;
        // Without copyAll, this instance keeps its own identity and creation time.
        if (copyAll)
        {
            Id = other.Id;
            CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// 克隆一个当前属性一样的新对象
    /// </summary>
    public SysSetting Clone(bool copyAll = false)
    {
        SysSetting result = new SysSetting
        {
            Key = Key,
            Value = Value,
            Label = Label,
            IsFront = IsFront,
            Description = Description
        };
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }
        return result;

    }
}
