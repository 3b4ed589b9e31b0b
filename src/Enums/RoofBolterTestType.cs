namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - 检测类型（终端数值编码）
/// </summary>
public enum RoofBolterTestType
{
}
