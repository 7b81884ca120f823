/*
 * Holds the settings of one sending mailbox: address, display name, SMTP server, optional port,
 * SSL flag, user name, password and status. CopyFrom overwrites this account from another and
 * Clone builds a new one. The copyAll switch adds the inherited Id and CreatedAt.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// Sys_EmailAccount[系统_邮箱账号]
/// </summary>
public class SysEmailAccount : AggregateRoot
{
    public const string EntityTargetType = "SysEmailAccount";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 邮箱地址[发送者邮箱]
    /// </summary>
    public string EmailAddress { get; set; }

    /// <summary>
    /// 显示名称[发送名称]
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// SMTP服务器
    /// </summary>
    public string SmtpServer { get; set; }

    /// <summary>
    /// SMTP端口
    /// </summary>
    public int? SmtpPort { get; set; }

    /// <summary>
    /// 使用SSL
    /// </summary>
    public bool SmtpSsl { get; set; }

    /// <summary>
    /// 授权账号[一般为邮箱名]
    /// </summary>
    public string UserName { get; set; }

    /// <summary>
    /// 授权码[非邮箱密码]
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// 状态(dsc:启用|禁用)
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysEmailAccount other, bool copyAll = false)
    {
        EmailAddress = other.EmailAddress;
        DisplayName = other.DisplayName;
        SmtpServer = other.SmtpServer;
        // SmtpPort is nullable, and a null port is copied as null rather than replaced by any
        // default.
        SmtpPort = other.SmtpPort;
        SmtpSsl = other.SmtpSsl;
        UserName = other.UserName;
        // The password string is copied like every other field, so any copy holds the same
        // credential.
        Password = other.Password;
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
    public SysEmailAccount Clone(bool copyAll = false)
    {
        var result = new SysEmailAccount
        {
            EmailAddress = EmailAddress,
            DisplayName = DisplayName,
            SmtpServer = SmtpServer,
            SmtpPort = SmtpPort,
            SmtpSsl = SmtpSsl,
            UserName = UserName,
            Password = Password,
            Status = Status
        };
        // With copyAll false the clone keeps Id 0 and a default CreatedAt; all SMTP settings,
        // including the password, still match the source.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
