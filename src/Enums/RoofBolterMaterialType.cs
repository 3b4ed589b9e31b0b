namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - 杆体材质（终端数值编码）
/// </summary>
public enum RoofBolterMaterialType
{
}
