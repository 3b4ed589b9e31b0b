// Stand-in for ABP's Volo.Abp.MultiTenancy.Abstractions package, which no registry here serves:
// only the interface that the RoofBolter entities implement.
using System;

namespace Volo.Abp.MultiTenancy;

/// <summary>
/// An entity that belongs to a tenant.
/// </summary>
public interface IMultiTenant
{
    /// <summary>
    /// The tenant's id, or null for the host.
    /// </summary>
    Guid? TenantId { get; }
}
