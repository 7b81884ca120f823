/*
 * Holds one entry of a dictionary: its value, label, image, style, status, sort order and
 * user-change flag, plus the owning DictId and the denormalized DictCode and Module. CopyFrom
 * overwrites this entry from another and Clone makes a new one. The copyAll switch decides whether
 * the inherited Id and CreatedAt come along.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_dict_item字典项
/// </summary>
public class SysDictItem : AggregateRoot
{
    public const string EntityTargetType = "SysDictItem";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 字典值
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// 字典项显示标签
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 图片
    /// </summary>
    public string Image { get; set; }

    /// <summary>
    /// 字典类型ID(关联sys_dict.dn_id)
    /// </summary>
    public long DictId { get; set; }

    /// <summary>
    /// 字典项的样式编码
    /// </summary>
    public string TagStyle { get; set; }

    /// <summary>
    /// 字典值状态0禁用,1正常
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// 字典标识编码（冗余）
    /// </summary>
    public string DictCode { get; set; }

    /// <summary>
    /// 所属模块（冗余）
    /// </summary>
    public string Module { get; set; }

    /// <summary>
    /// 排序值
    /// </summary>
    public int? SortIndex { get; set; }

    /// <summary>
    /// 是否是用户改动过的
    /// </summary>
    public bool IsUserChanged { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysDictItem other, bool copyAll = false)
    {
        Value = other.Value;
        Label = other.Label;
        Image = other.Image;
        // DictId, DictCode and Module are copied independently; nothing here checks that the code
        // and module still match the dictionary the Id points to.
        DictId = other.DictId;
        TagStyle = other.TagStyle;
        Status = other.Status;
        DictCode = other.DictCode;
        Module = other.Module;
        // SortIndex is nullable; a null in the source stays null in the target.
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
    public SysDictItem Clone(bool copyAll = false)
    {
        var result = new SysDictItem
        {
            Value = Value,
            Label = Label,
            Image = Image,
            DictId = DictId,
            TagStyle = TagStyle,
            Status = Status,
            DictCode = DictCode,
            Module = Module,
            SortIndex = SortIndex,
            IsUserChanged = IsUserChanged
        };
        // Example: an item with Id 15 and DictId 3 cloned without copyAll yields Id 0 but still
        // DictId 3, so the copy belongs to the same dictionary.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
