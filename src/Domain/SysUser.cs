/*
 * Models a back-office user account with profile fields, an optional role and city, a status code
 * and a salted password hash. ChangePassword draws a fresh salt, then hashes through the instance
 * HashPassword. That method adds the user name to the salt before the static overload computes
 * SHA-256. CopyFrom and Clone move every field, including the hash and salt.
 */
using Microsoft.EntityFrameworkCore;
using System.Security.Cryptography;
using System.Text;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 后台用户
/// </summary>
public class SysUser : AggregateRoot
{
    /// <summary>
    /// 审查日志的目标类型枚举值。
    /// </summary>
    public const string EntityTargetType = "SysUser";

    /// <inheritdoc />
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 用户名
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 昵称
    /// </summary>
    public string NickName { get; set; }

    /// <summary>
    /// 真实姓名
    /// </summary>
    public string RealName { get; set; }

    /// <summary>
    /// 角色ID
    /// </summary>
    public long? RoleId { get; set; }

    /// <summary>
    /// 密码
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// 密码盐
    /// </summary>
    public string PasswordSalt { get; set; }

    /// <summary>
    /// 头像
    /// </summary>
    public string Avatar { get; set; }

    /// <summary>
    /// 手机号
    /// </summary>
    public string Phone { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }

    /// <summary>
    /// 所在城市ID
    /// </summary>
    public long? CityId { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 更改密码
    /// </summary>
    public void ChangePassword(string rawString)
    {
        // The salt must be replaced before hashing, because HashPassword reads PasswordSalt. The
        // "N" format gives 32 hex digits with no hyphens, so each change yields a new hash even
        // for the same password.
        PasswordSalt = Guid.NewGuid().ToString("N");
        Password = HashPassword(rawString);
    }

    /// <summary>
    /// 默认的使用用户名和用户密码盐（用户特有，不为空）的hash方法
    /// </summary>
    public string HashPassword(string rawString)
    {
        // Name is part of the salt, so renaming a user without calling ChangePassword leaves a
        // stored hash this method can no longer reproduce.
        var fullsalt = Name + PasswordSalt;
        return HashPassword(rawString, fullsalt);
    }

    /// <summary>
    /// 根据明文和盐变成hash
    /// </summary>
    public static string HashPassword(string rawString, string salt)
    {
        // The salt is appended after the plain text: raw "abc" with salt "xy" hashes the UTF-8
        // bytes of "abcxy". A null rawString counts as empty.
        var data = Encoding.UTF8.GetBytes(rawString + salt);
        // SHA-256 yields 32 bytes, which Base64 turns into a 44-character string.
        return Convert.ToBase64String(SHA256.Create().ComputeHash(data));
    }

    /// <summary>
    /// 从另一个用户copy属性值
    /// </summary>
    public void CopyFrom(SysUser other, bool copyAll = false)
    {
        Name = other.Name;
        NickName = other.NickName;
        RealName = other.RealName;
        RoleId = other.RoleId;
        // Name, Password and PasswordSalt are copied together, so the copied hash still verifies
        // against the copied name and salt.
        Password = other.Password;
        PasswordSalt = other.PasswordSalt;
        Avatar = other.Avatar;
        Phone = other.Phone;
        Remark = other.Remark;
        CityId = other.CityId;
        Status = other.Status;
        if (copyAll)
        {
            Id = other.Id;
            CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// 克隆一个当前属性一样的新对象
    /// </summary>
    public SysUser Clone(bool copyAll = false)
    {
        SysUser result = new SysUser
        {
            Name = Name,
            NickName = NickName,
            RealName = RealName,
            RoleId = RoleId,
            Password = Password,
            PasswordSalt = PasswordSalt,
            Avatar = Avatar,
            Phone = Phone,
            Remark = Remark,
            CityId = CityId,
            Status = Status
        };
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }
        return result;
    }
}
