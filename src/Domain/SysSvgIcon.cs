/*
 * Represents a named icon whose image content is kept as a string in Data, along with a free-text
 * remark. CopyFrom and Clone move Name, Data and Remark as string references, so no text is
 * duplicated. Identity and creation time move only with copyAll.
 */
using Microsoft.EntityFrameworkCore;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Domain;

public class SysSvgIcon : AggregateRoot
{
    /// <summary>
    /// 审查日志的目标类型枚举值。
    /// </summary>
    public const string EntityTargetType = "SysSvgIcon";

    /// <inheritdoc />
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 图片数据
    /// </summary>
    public string Data { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }

    /// <summary>
    /// 从另一个图标copy属性值
    /// </summary>
    public void CopyFrom(SysSvgIcon other, bool copyAll = false)
    {
        Name = other.Name;
        Data = other.Data;
        Remark = other.Remark;
        // A null other throws on the first read, so a partial copy never happens.
        if (copyAll)
        {
            Id = other.Id;
            CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// 克隆一个当前属性一样的新对象
    /// </summary>
    public SysSvgIcon Clone(bool copyAll = false)
    {
        SysSvgIcon result = new SysSvgIcon
        {
            Name = Name,
            Data = Data,
            Remark = Remark
        };
        // Without copyAll, the clone has no link to this instance's stored identity.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }
        return result;
    }
}
