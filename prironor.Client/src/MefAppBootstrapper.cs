using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using prironor.Mef;

namespace prironor.Client
{
    /// <summary>
    /// Adds the client's own and its shared assemblies to the base catalog, so their MEF exports can
    /// be composed when the main window is built. The client parts (members, groups, activities,
    /// documents, reports) are added only when their assembly is beside the exe.
    /// </summary>
    public sealed class MefAppBootstrapper : MefBootstrapper
    {
        private static readonly string[] OptionalAssemblies =
        {
            "prironor.Client.Members",
            "prironor.Client.Groups",
            "prironor.Client.Activities",
            "prironor.Client.Documents",
            "prironor.Client.Reports",
        };

        protected override void ConfigureAggregateCatalog()
        {
            base.ConfigureAggregateCatalog();
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Shared")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccess")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccessCustom")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Client.Common")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Mail")));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Common")));

            string appDirectory = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string assemblyName in OptionalAssemblies)
            {
                if (File.Exists(Path.Combine(appDirectory, assemblyName + ".dll")))
                {
                    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load(assemblyName)));
                }
            }
        }
    }
}
