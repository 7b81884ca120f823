namespace Sysato.Module.Sys.Domain;

/// <summary>
/// SYS_Page表
/// 系统的页面类UI模板, 有灵活性, 可以用于后续灵活搭建
/// </summary>
public class SysPage : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysPage";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 页面名称
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 地址
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 样式与脚本设定
    /// </summary>
    public string Setting { get; set; }

    /// <summary>
    /// 关联布局id
    /// </summary>
    public long? LayoutId { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysPage other, bool copyAll = false)
    {
        Label = other.Label;
        Code = other.Code;
        Setting = other.Setting;
        LayoutId = other.LayoutId;
        Status = other.Status;
        // Id and CreatedAt are kept by default; LayoutId is copied, so the copy uses the same
        // layout.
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
    public SysPage Clone(bool copyAll = false)
    {
        // Widgets point at a page by SysPageId and are not cloned with it.
        var result = new SysPage
        {
            Label = Label,
            Code = Code,
            Setting = Setting,
            LayoutId = LayoutId,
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
