using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Helper methods for working with names and their various formats.
    /// </summary>
    public interface INameHelper
    {
        /// <summary>
        /// Returns a formatted name using preference settings
        /// </summary>
        string GetName(IFormattableNameDto dto);

        /// <summary>
        /// Return the requested name format given the specific format indicator
        /// </summary>
        string GetNameForFormat(IFormattableNameDto dto, string format);
    }
}
