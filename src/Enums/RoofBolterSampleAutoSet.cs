namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - 采样参数自动设置
/// </summary>
public enum RoofBolterSampleAutoSet
{
    Manual = 0,
    Auto = 1
}
