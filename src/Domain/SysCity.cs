namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_city市
/// </summary>
public class SysCity : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysCity";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 编码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 拼音代码
    /// </summary>
    public string PinYin { get; set; }

    /// <summary>
    /// 市名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 状态（0:不可用 1:可用 2:删除）
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 城市使用场景（使用1 | 2 | 4 表示）
    /// </summary>
    public string UsageScope { get; set; }

    /// <summary>
    /// 省份ID 用于级联查询
    /// </summary>
    public long ProvinceId { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysCity other, bool copyAll = false)
    {
        Code = other.Code;
        PinYin = other.PinYin;
        Name = other.Name;
        Status = other.Status;
        UsageScope = other.UsageScope;
        // ProvinceId is copied as is, so the copy stays under the same province.
        ProvinceId = other.ProvinceId;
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
    public SysCity Clone(bool copyAll = false)
    {
        // The new city gets default Id and CreatedAt unless copyAll is set.
        var result = new SysCity
        {
            Code = Code,
            PinYin = PinYin,
            Name = Name,
            Status = Status,
            UsageScope = UsageScope,
            ProvinceId = ProvinceId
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
