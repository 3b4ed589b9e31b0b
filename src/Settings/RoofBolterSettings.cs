namespace Zalvotia.Ics.RoofBolter.Settings;

/// <summary>
/// 预应力锚杆设置常量
/// </summary>
public static class RoofBolterSettings
{
    /// <summary>
    /// 设置分组名称
    /// </summary>
    public const string GroupName = "RoofBolter";
}
