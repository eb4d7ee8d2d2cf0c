/*
 * Static access to a shared MEF container: lookups forward to it, and give default, or null for
 * GetExportedValues, while no container is set.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;

namespace prironor.Mef;

public static class MefService
{
    public static CompositionContainer Container { get; set; }

    public static T GetExportedValue<T>(string key)
    {
        // With a container set, this throws when zero or several exports match this key.
        return Container != null ? Container.GetExportedValue<T>(key) : default;
    }

    public static T GetExportedValueOrDefault<T>(string key)
    {
        // Gives default instead when nothing matches.
        return Container != null ? Container.GetExportedValueOrDefault<T>(key) : default;
    }

    public static T GetExportedValue<T>()
    {
        return Container != null ? Container.GetExportedValue<T>() : default;
    }

    public static T GetExportedValueOrDefault<T>()
    {
        return Container != null ? Container.GetExportedValueOrDefault<T>() : default;
    }
    public static List<T> GetExportedValues<T>()
    {
        return Container?.GetExportedValues<T>().ToList();
    }
}
