/*
 * Adds the exported parts of six named assemblies to the base bootstrapper's composition catalog.
 * Each assembly is loaded by name and wrapped in its own assembly catalog. Assembly.Load throws if
 * one cannot be found.
 */
using prironor.Mef;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Reflection;

namespace prironor.DatabaseToolkit;

public sealed class MefAppBootstrapper : MefBootstrapper {
  protected override void ConfigureAggregateCatalog()
  {
    // Runs the base configuration first, then appends these assemblies to the same aggregate
    // catalog.
    base.ConfigureAggregateCatalog();
    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Shared")));
    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccess")));
    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccessCustom")));
    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DatabaseToolkit")));
    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Schema")));
    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Version")));
  }
}
