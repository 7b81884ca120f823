/*
 * Holds a currency record with name, code, status and sort order. It copies that record either
 * into an existing instance (CopyFrom) or into a new one (Clone), and Id and CreatedAt are copied
 * only when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_currency币种类型
/// </summary>
public class SysCurrency : AggregateRoot
{
    public const string EntityTargetType = "SysCurrency";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 代码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int SortIndex { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysCurrency other, bool copyAll = false)
    {
        // Dereferences other at once, so a null source throws NullReferenceException before any
        // field is changed.
        Name = other.Name;
        Code = other.Code;
        Status = other.Status;
        SortIndex = other.SortIndex;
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
    public SysCurrency Clone(bool copyAll = false)
    {
        var result = new SysCurrency
        {
            Name = Name,
            Code = Code,
            Status = Status,
            SortIndex = SortIndex
        };
        // With copyAll false the new currency keeps the default Id 0 and a default CreatedAt.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
