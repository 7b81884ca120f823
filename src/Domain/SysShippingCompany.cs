using Moonlit.Domain;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// Shipping company record; IsEnabled tells whether the company is supported.
/// </summary>
public class SysShippingCompany : AggregateRoot
{
    /// <summary>
    /// 物流公司名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 物流公司是否支持
    /// </summary>
    public bool IsEnabled { get; set; }
}
