namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - GPS定位有效标志
/// </summary>
public enum RoofBolterGpsValid
{
    Invalid = 0,
    Valid = 1
}
