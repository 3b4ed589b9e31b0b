// Stand-in for ABP's Volo.Abp.Auditing.Contracts package, which no registry here serves: only the
// interfaces that the RoofBolter entities implement.
using System;

namespace Volo.Abp.Auditing;

/// <summary>
/// An entity that keeps when it was created.
/// </summary>
public interface IHasCreationTime
{
    /// <summary>
    /// When the entity was created.
    /// </summary>
    DateTime CreationTime { get; }
}

/// <summary>
/// A soft-deleted entity that keeps when it was deleted.
/// </summary>
public interface IHasDeletionTime : ISoftDelete
{
    /// <summary>
    /// When the entity was deleted, or null.
    /// </summary>
    DateTime? DeletionTime { get; }
}
