/*
 * Holds one field of a domain: its name, the domain name and module as text, and the DomainId key.
 * CopyFrom and Clone copy these four values, adding Id and CreatedAt only when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_domain_field域属性
/// </summary>
public class SysDomainField : AggregateRoot
{
    public const string EntityTargetType = "SysDomainField";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 属性名
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 所属域
    /// </summary>
    public string Domain { get; set; }

    /// <summary>
    /// 所属模块
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 所属域ID
    /// </summary>
    public long DomainId { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysDomainField other, bool copyAll = false)
    {
        Name = other.Name;
        Domain = other.Domain;
        Module = other.Module;
        // Domain (the name) and DomainId are copied side by side with no check that they refer to
        // the same domain.
        DomainId = other.DomainId;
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
    public SysDomainField Clone(bool copyAll = false)
    {
        var result = new SysDomainField
        {
            Name = Name,
            Domain = Domain,
            Module = Module,
            DomainId = DomainId
        };
        // Example: cloning a field with Id 9 and DomainId 2 gives Id 0 and DomainId 2; with
        // copyAll it gives Id 9.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
