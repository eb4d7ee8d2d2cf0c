/*
 * Abstract base shared by the view data objects; it derives from DtoBase.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Base;

    public abstract class ViewDataDto : DtoBase
    {
        protected ViewDataDto()
        {
        }
    }
}
