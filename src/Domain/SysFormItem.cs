/*
 * Holds one form item: its key name, owning FormId and optional FormGroupId, validation settings,
 * 24-column span, label, value format, control type and parameters, sort order, and the custom,
 * user-changed and editable flags. CopyFrom overwrites this item field by field and Clone builds a
 * new item with the same values. Both copy the inherited Id and CreatedAt only when copyAll is
 * true.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// sys_form_item表单项
/// </summary>
public class SysFormItem : AggregateRoot
{
    public const string EntityTargetType = "SysFormItem";
    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 表单项键（业务唯一标识）
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 所属表单ID
    /// </summary>
    public long FormId { get; set; }

    /// <summary>
    /// 所属分组ID
    /// </summary>
    public long? FormGroupId { get; set; }

    /// <summary>
    /// 是否必填
    /// </summary>
    public bool Required { get; set; }

    /// <summary>
    /// 校验规则
    /// </summary>
    public string ValidationRules { get; set; }

    /// <summary>
    /// 栅格宽度（24格）
    /// </summary>
    public int Span { get; set; }

    /// <summary>
    /// 是否是用户自定义的项目
    /// </summary>
    public bool IsCustom { get; set; }

    /// <summary>
    /// 表单项标签（显示名称）
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// 值格式
    /// </summary>
    public string ValueFormat { get; set; }

    /// <summary>
    /// 控件类型（Switch开关,Select选择,文本输入框  ...）
    /// </summary>
    public string ControlType { get; set; }

    /// <summary>
    /// 控件参数配置（前端据此渲染）
    /// </summary>
    public string ControlParams { get; set; }

    /// <summary>
    /// 排序（同分组/表单内）
    /// </summary>
    public int SortIndex { get; set; }

    /// <summary>
    /// 是否用户修改过
    /// </summary>
    public bool IsUserChanged { get; set; }

    /// <summary>
    /// 是否可编辑
    /// </summary>
    public bool Editable { get; set; }

    /// <summary>
    /// 拷贝
    /// </summary>
    /// <param name="other"></param>
    /// <param name="copyAll">如果要一模一样就设为true，主键也会复制</param>
    public void CopyFrom(SysFormItem other, bool copyAll = false)
    {
        Name = other.Name;
        FormId = other.FormId;
        // FormGroupId is nullable; a null FormGroupId stays null in the copy.
        FormGroupId = other.FormGroupId;
        Required = other.Required;
        ValidationRules = other.ValidationRules;
        // Span is copied as is; no range check against the 24-column grid is made here.
        Span = other.Span;
        IsCustom = other.IsCustom;
        Label = other.Label;
        ValueFormat = other.ValueFormat;
        ControlType = other.ControlType;
        // ControlParams, like ValidationRules, is copied as an unparsed string.
        ControlParams = other.ControlParams;
        SortIndex = other.SortIndex;
        IsUserChanged = other.IsUserChanged;
        // Editable, IsCustom and IsUserChanged are copied unchanged; copying does not mark the
        // target as user-changed.
        Editable = other.Editable;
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
    public SysFormItem Clone(bool copyAll = false)
    {
        var result = new SysFormItem
        {
            Name = Name,
            FormId = FormId,
            FormGroupId = FormGroupId,
            Required = Required,
            ValidationRules = ValidationRules,
            Span = Span,
            IsCustom = IsCustom,
            Label = Label,
            ValueFormat = ValueFormat,
            ControlType = ControlType,
            ControlParams = ControlParams,
            SortIndex = SortIndex,
            IsUserChanged = IsUserChanged,
            Editable = Editable
        };
        // Example: an item with Id 50, FormId 4 and FormGroupId null, cloned without copyAll,
        // gives Id 0, FormId 4 and FormGroupId null.
        if (copyAll)
        {
            result.Id = Id;
            result.CreatedAt = CreatedAt;
        }

        return result;
    }
}
