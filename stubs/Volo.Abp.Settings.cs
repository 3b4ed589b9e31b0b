// Stand-in for ABP's Volo.Abp.Settings package, which no registry here serves: only the provider
// base class and the context type that RoofBolterSettingDefinitionProvider uses.
namespace Volo.Abp.Settings;

/// <summary>
/// The context that setting definitions are added to.
/// </summary>
public interface ISettingDefinitionContext
{
}

/// <summary>
/// A module's source of setting definitions.
/// </summary>
public abstract class SettingDefinitionProvider
{
    /// <summary>
    /// Adds this provider's settings to the context.
    /// </summary>
    public abstract void Define(ISettingDefinitionContext context);
}
