/*
 * Stores one user's own key-value setting, tied to that user by UserId. CopyFrom overwrites this
 * instance from another setting, and Clone returns a new copy. Id and CreatedAt follow only when
 * copyAll is true, so by default a copy keeps or gets its own identity.
 */
using Moonlit.Domain;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 用户配置
/// </summary>
public class SysSettingUser : AggregateRoot
{
    /// <summary>
    /// 审查日志的目标类型枚举值。
    /// </summary>
    public const string EntityTargetType = "SysSettingUser";

    /// <inheritdoc />
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 用户ID
    /// </summary>
    public long UserId { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// 参数值
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// 从另一个用户配置copy属性值
    /// </summary>
    public void CopyFrom(SysSettingUser other, bool copyAll = false)
    {
        UserId = other.UserId;
        Key = other.Key;
        Value = other.Value;
        // With copyAll, both objects end up carrying the same Id, so they then describe the same
        // record.
        if (copyAll)
        {
            Id = other.Id;
            CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// 克隆一个当前属性一样的新对象
    /// </summary>
    public SysSettingUser Clone(bool copyAll = false)
    {
        SysSettingUser result = new SysSettingUser
        {
            UserId = UserId,
            Key = Key,
            Value = Value
        };
        // Otherwise result keeps the Id and CreatedAt that a newly constructed instance starts
        // with.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }
        return result;

    }
}
