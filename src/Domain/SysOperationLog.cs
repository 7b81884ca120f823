namespace Sysato.Module.Sys.Domain;

/// <summary>
/// SysOperationLog表
/// </summary>
public class SysOperationLog : AggregateRoot
{
    /// <summary>
    /// 目标记录ID
    /// </summary>
    public long? TargetId { get; set; }

    /// <summary>
    /// 目标记录序号
    /// </summary>
    public string TargetSn { get; set; }

    /// <summary>
    /// 目标类型
    /// </summary>
    public string TargetType { get; set; }

    /// <summary>
    /// 操作内容
    /// </summary>
    public string Content { get; set; }

    /// <summary>
    /// 操作者ID
    /// </summary>
    public long? UserId { get; set; }

    /// <summary>
    /// 操作者姓名
    /// </summary>
    public string UserName { get; set; }

    /// <summary>
    /// 角色
    /// </summary>
    public string UserRole { get; set; }
}
