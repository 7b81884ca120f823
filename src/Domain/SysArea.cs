namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_area区域
/// </summary>
public class SysArea : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysArea";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 区域名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 区域编码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 状态（0:不可用 1 :可用 2:删除）
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 城市ID
    /// </summary>
    public long CityId { get; set; }

    /// <summary>
    /// 区域筛选的使用场景(使用1 | 2 | 4表示)
    /// </summary>
    public string Usage { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysArea other, bool copyAll = false)
    {
        Name = other.Name;
        Code = other.Code;
        Status = other.Status;
        CityId = other.CityId;
        Usage = other.Usage;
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
    public SysArea Clone(bool copyAll = false)
    {
        // CityId is copied as is, so the clone points at the same city.
        var result = new SysArea
        {
            Name = Name,
            Code = Code,
            Status = Status,
            CityId = CityId,
            Usage = Usage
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
