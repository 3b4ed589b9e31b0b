/*
 * Registers no settings: ABP calls Define during startup, and this override adds nothing to the
 * context.
 */
using Volo.Abp.Localization;
using Volo.Abp.Settings;

namespace Zalvotia.Ics.RoofBolter.Settings;

/// <summary>
/// 预应力锚杆设置定义提供器
/// </summary>
public class RoofBolterSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
