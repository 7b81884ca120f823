/*
 * Holds one widget placed on a page: owning SysPageId, label, setting string, widget name, the
 * container it sits in, status and sort order. CopyFrom writes another widget's values into this
 * one and Clone creates a new widget. Both include Id and CreatedAt only when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_page_widget页面模块表
/// 页面模块，可重用
/// </summary>
public class SysPageWidget : AggregateRoot
{
    public const string EntityTargetType = "SysPageWidget";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 关联页面id
    /// </summary>
    public long SysPageId { get; set; }

    /// <summary>
    /// 模块名称
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 模块样式与脚本设定
    /// </summary>
    public string WidgetSetting { get; set; }

    /// <summary>
    /// 模块名称
    /// </summary>
    public string WidgetName { get; set; }

    /// <summary>
    /// 所在容器，容器定义在page布局下
    /// </summary>
    public string LocatedIn { get; set; }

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
    public void CopyFrom(SysPageWidget other, bool copyAll = false)
    {
        // SysPageId is copied, so unless it is changed a copy stays on the source's page.
        SysPageId = other.SysPageId;
        Label = other.Label;
        WidgetSetting = other.WidgetSetting;
        WidgetName = other.WidgetName;
        // LocatedIn is copied as text with no check that the page's layout defines that container.
        LocatedIn = other.LocatedIn;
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
    public SysPageWidget Clone(bool copyAll = false)
    {
        var result = new SysPageWidget
        {
            SysPageId = SysPageId,
            Label = Label,
            WidgetSetting = WidgetSetting,
            WidgetName = WidgetName,
            LocatedIn = LocatedIn,
            Status = Status,
            SortIndex = SortIndex
        };
        // Example: widget Id 12 on page 3, cloned without copyAll, gives Id 0 on page 3 with the
        // same SortIndex, so two widgets share that position.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
