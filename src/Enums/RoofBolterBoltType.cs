namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - 锚杆类型（终端数值编码）
/// </summary>
public enum RoofBolterBoltType
{
}
