using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.Attributes
{
    /// <summary>
    ///     Converts a View with "Subject"
    ///     To a Dto with property "Subject" and Attribute [RequiredProperty("Subject")]
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class RequiredPropertyAttribute : RequiredAttribute
    {
        public RequiredPropertyAttribute(string displayPropertyName, bool allowEmptyStrings = false)
        {
            ErrorMessage = displayPropertyName + " is required.";
            AllowEmptyStrings = allowEmptyStrings;
        }
    }
}
