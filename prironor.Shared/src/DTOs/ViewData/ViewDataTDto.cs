/*
 * Generic wrapper for any single value plus extra arguments; Value can be replaced, but Args
 * cannot.
 */
namespace prironor.Shared.DTOs.ViewData
{
    public class ViewDataTDto<T> : ViewDataDto
    {
        public ViewDataTDto(T value, params object[] args)
        {
            this.Value = value;
            this.Args = args;
        }

        public T Value { get; set; }
        public object[] Args { get; }
    }
}
