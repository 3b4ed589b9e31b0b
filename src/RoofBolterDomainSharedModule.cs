using Volo.Abp.Modularity;

namespace Zalvotia.Ics.RoofBolter;

/// <summary>
/// 预应力锚杆 - 共享模块（枚举与共享定义）
/// </summary>
public class RoofBolterDomainSharedModule : AbpModule
{
}
