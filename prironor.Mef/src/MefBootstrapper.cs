/*
 * Builds a MEF container in a fixed order: subclasses fill the aggregate catalog, then the
 * container is created over it, configured, and composed.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

namespace prironor.Mef;

public abstract class MefBootstrapper : IMefBootstrapper
{
    protected AggregateCatalog AggregateCatalog { get; }
    public CompositionContainer Container { get; set; }

    protected MefBootstrapper() { AggregateCatalog = new AggregateCatalog(); }
    protected virtual void ConfigureAggregateCatalog() { }
    protected virtual void ConfigureContainer()
    {
        // Exports the container as itself, so parts can import the container.
        AttributedModelServices.ComposeExportedValue(Container, Container);
    }

    public void Run()
    {
        ConfigureAggregateCatalog();
        Container = new CompositionContainer(AggregateCatalog);
        // Runs before ComposeParts, so the overrides' registrations are included.
        ConfigureContainer();
        AttributedModelServices.ComposeParts(Container);
    }
}
