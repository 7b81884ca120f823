namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_province省
/// </summary>
public class SysProvince : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysProvince";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 省份编码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 省份名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 省份状态（0:不可用 1 :可用 2:删除）
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysProvince other, bool copyAll = false)
    {
        Code = other.Code;
        Name = other.Name;
        Status = other.Status;
        // Id and CreatedAt are kept by default; only Code, Name and Status are overwritten.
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
    public SysProvince Clone(bool copyAll = false)
    {
        // Cities point at a province by ProvinceId and are not cloned with it.
        var result = new SysProvince
        {
            Code = Code,
            Name = Name,
            Status = Status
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
