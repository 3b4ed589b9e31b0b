namespace Zalvotia.Ics.RoofBolter.Enums;

/// <summary>
/// 预应力锚杆 - 积分标志
/// </summary>
public enum RoofBolterIntegralFlag
{
    No = 0,
    Yes = 1
}
