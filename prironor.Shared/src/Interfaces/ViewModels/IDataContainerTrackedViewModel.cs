namespace prironor.Shared.Interfaces.ViewModels
{
    /// <summary>
    /// For view models that track added, changed and deleted entries before saving.
    /// </summary>
    public interface IDataContainerTrackedViewModel
    {
        /// <summary>
        /// Method used to check that there are changes that are waiting to be saved.
        /// </summary>
        bool ChangesPending();

        /// <summary>
        /// Clears pending change and deleted entries.
        /// </summary>
        void Reset();
    }
}
