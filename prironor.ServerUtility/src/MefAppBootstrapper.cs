/*
 * Extends the base MEF bootstrapper so that composition also finds parts in four named assemblies,
 * one of them this utility itself.
 */
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using prironor.Mef;

namespace prironor.ServerUtility
{
    public sealed class MefAppBootstrapper : MefBootstrapper
    {
        protected override void ConfigureAggregateCatalog()
        {
            // The base setup runs first, and the four catalogs are added after it.
            base.ConfigureAggregateCatalog();
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Shared")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccess")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccessCustom")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.ServerUtility")));
        }
    }
}
