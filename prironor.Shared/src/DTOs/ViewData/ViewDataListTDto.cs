/*
 * Wraps a bindable list together with any extra arguments; when no extra arguments are passed,
 * Args is an empty array rather than null.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    public class ViewDataListTDto<T> : ViewDataDto
    {
        public ViewDataListTDto(BindingList<T> value, params object[] args)
        {
            this.Value = value;
            this.Args = args;
        }

        public BindingList<T> Value { get; set; }
        public object[] Args { get; }
    }
}
