namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - 传感器类型（终端数值编码）
/// </summary>
public enum RoofBolterSensorType
{
}
