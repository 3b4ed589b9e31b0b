namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - 砂浆强度等级（终端数值编码）
/// </summary>
public enum RoofBolterMortarGrade
{
}
