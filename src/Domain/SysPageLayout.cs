/*
 * Holds a reusable page layout: label, container definition string, layout string and status.
 * CopyFrom overwrites this layout from another and Clone makes a new one. Id and CreatedAt come
 * along only when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// SYS_PageLayout表
/// 页面布局, 可重用
/// </summary>
public class SysPageLayout : AggregateRoot
{
    public const string EntityTargetType = "SysPageLayout";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 布局名称
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 容器，定义总计多少个容器，容器编号，容器名称，编号从0开始，使用“|”分割,比如: 0:Top|1:Left|2:Right|3:Main|4:Bottom
    /// </summary>
    public string WidgetContainers { get; set; }

    /// <summary>
    /// 布局，根容器下多种子容器，如Top含有3部分，则[0:[Left,Content,Right]]
    /// </summary>
    public string Layout { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysPageLayout other, bool copyAll = false)
    {
        Label = other.Label;
        // WidgetContainers and Layout are copied as whole strings; their formats described above
        // are not parsed or checked here.
        WidgetContainers = other.WidgetContainers;
        Layout = other.Layout;
        Status = other.Status;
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
    public SysPageLayout Clone(bool copyAll = false)
    {
        var result = new SysPageLayout
        {
            Label = Label,
            WidgetContainers = WidgetContainers,
            Layout = Layout,
            Status = Status
        };
        // Without copyAll the clone has Id 0, so pages whose LayoutId points at the source keep
        // pointing at the source.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
