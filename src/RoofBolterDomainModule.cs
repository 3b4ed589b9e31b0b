/*
 * Declares the domain layer as an ABP module that depends on ABP's DDD domain module and
 * RoofBolterDomainSharedModule.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.RoofBolter;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(RoofBolterDomainSharedModule)
)]
public class RoofBolterDomainModule : AbpModule
{
}
