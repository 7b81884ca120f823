namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_banner网站轮播图
/// </summary>
public class SysBanner : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysBanner";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 网站标签
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 图片地址
    /// </summary>
    public string ImageUrl { get; set; }

    /// <summary>
    /// 描述文字
    /// </summary>
    public string Desc { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public string SortIndex { get; set; }

    /// <summary>
    /// 跳转地址
    /// </summary>
    public string Href { get; set; }

    /// <summary>
    /// 跳转类型 枚举
    /// </summary>
    public int HrefType { get; set; }

    /// <summary>
    /// 区域范围：0代表平台首页轮播，1代表分销页首页轮播
    /// </summary>
    public int BannerScope { get; set; }

    /// <summary>
    /// 是否启用
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysBanner other, bool copyAll = false)
    {
        Label = other.Label;
        ImageUrl = other.ImageUrl;
        Desc = other.Desc;
        // SortIndex is a string here, so sorting on it compares text: "10" comes before "9".
        SortIndex = other.SortIndex;
        Href = other.Href;
        HrefType = other.HrefType;
        BannerScope = other.BannerScope;
        Status = other.Status;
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
    public SysBanner Clone(bool copyAll = false)
    {
        // The new banner gets default Id and CreatedAt unless copyAll is set.
        var result = new SysBanner
        {
            Label = Label,
            ImageUrl = ImageUrl,
            Desc = Desc,
            SortIndex = SortIndex,
            Href = Href,
            HrefType = HrefType,
            BannerScope = BannerScope,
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
