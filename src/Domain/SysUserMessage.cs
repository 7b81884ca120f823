namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_user_message用户消息
/// </summary>
public class SysUserMessage : AggregateRoot
{
    /// <summary>
    /// 发送者ID
    /// </summary>
    public long? FromUserId { get; set; }

    /// <summary>
    /// 接收者ID
    /// </summary>
    public long ToUserId { get; set; }

    /// <summary>
    /// 消息类型
    /// </summary>
    public int MsgType { get; set; }

    /// <summary>
    /// 内容
    /// </summary>
    public string Content { get; set; }

    /// <summary>
    /// 标题
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// 是否已读
    /// </summary>
    public bool IsRead { get; set; }

    /// <summary>
    /// 阅读时间
    /// </summary>
    public DateTime? ReadAt { get; set; }
}
