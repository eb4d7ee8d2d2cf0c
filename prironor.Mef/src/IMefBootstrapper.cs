/*
 * Contract for a bootstrapper that composes parts and exposes its MEF container.
 */
using System.ComponentModel.Composition.Hosting;

namespace prironor.Mef;

public interface IMefBootstrapper
{
    void Run();
    CompositionContainer Container { get; set; }
}
