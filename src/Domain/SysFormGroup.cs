/*
 * Holds a group of form items: name, owning FormId, label, sort order and user-change flag.
 * CopyFrom copies these values into this instance and Clone copies them into a new one. Id and
 * CreatedAt follow only with copyAll.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_form_group表单项分组
/// </summary>
public class SysFormGroup : AggregateRoot
{
    public const string EntityTargetType = "SysFormGroup";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 分组名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 所属表单ID
    /// </summary>
    public long FormId { get; set; }

    /// <summary>
    /// 标签
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int SortIndex { get; set; }

    /// <summary>
    /// 是否是用户改动过的
    /// </summary>
    public bool IsUserChanged { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysFormGroup other, bool copyAll = false)
    {
        Name = other.Name;
        // FormId is copied, so a copied group stays attached to the source's form unless the
        // caller changes it.
        FormId = other.FormId;
        Label = other.Label;
        SortIndex = other.SortIndex;
        IsUserChanged = other.IsUserChanged;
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
    public SysFormGroup Clone(bool copyAll = false)
    {
        var result = new SysFormGroup
        {
            Name = Name,
            FormId = FormId,
            Label = Label,
            SortIndex = SortIndex,
            IsUserChanged = IsUserChanged
        };
        // With copyAll false the clone has Id 0, so form items whose FormGroupId holds the source
        // group's Id are not linked to the clone.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
