namespace Sysato.Module.Sys.Domain;

/// <summary>
/// Sys_EmailSendRecord[系统_邮件发送记录]
/// </summary>
public class SysEmailSendRecord : AggregateRoot
{
    /// <summary>
    /// Matches the class name; GetEntityTargetType returns this value.
    /// </summary>
    public const string EntityTargetType = "SysEmailSendRecord";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 邮箱账号ID
    /// </summary>
    public long EmailAccountId { get; set; }

    /// <summary>
    /// 发送人原文/冗余
    /// </summary>
    public string From { get; set; }

    /// <summary>
    /// 主题
    /// </summary>
    public string Subject { get; set; }

    /// <summary>
    /// 邮件正文
    /// </summary>
    public string Body { get; set; }

    /// <summary>
    /// 是否HTML格式
    /// </summary>
    public bool IsHtml { get; set; }

    /// <summary>
    /// 收件人列表[多收件人用 , 分隔]
    /// </summary>
    public string To { get; set; }

    /// <summary>
    /// 抄送列表
    /// </summary>
    public string Cc { get; set; }

    /// <summary>
    /// 密送列表
    /// </summary>
    public string Bcc { get; set; }

    /// <summary>
    /// 回复地址
    /// </summary>
    public string ReplyTo { get; set; }

    /// <summary>
    /// 状态(0:待发送 | 1:发送成功 | 2:发送失败)
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 错误原因[状态为失败时回填]
    /// </summary>
    public string Error { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysEmailSendRecord other, bool copyAll = false)
    {
        EmailAccountId = other.EmailAccountId;
        From = other.From;
        Subject = other.Subject;
        Body = other.Body;
        IsHtml = other.IsHtml;
        To = other.To;
        Cc = other.Cc;
        Bcc = other.Bcc;
        ReplyTo = other.ReplyTo;
        // Status and Error are copied together, so a copy of a failed record keeps its failure
        // reason.
        Status = other.Status;
        Error = other.Error;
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
    public SysEmailSendRecord Clone(bool copyAll = false)
    {
        // The clone keeps EmailAccountId and the recipient lists, so it would go out through the
        // same account to the same addresses.
        var result = new SysEmailSendRecord
        {
            EmailAccountId = EmailAccountId,
            From = From,
            Subject = Subject,
            Body = Body,
            IsHtml = IsHtml,
            To = To,
            Cc = Cc,
            Bcc = Bcc,
            ReplyTo = ReplyTo,
            Status = Status,
            Error = Error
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
