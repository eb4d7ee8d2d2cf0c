// Stand-in for the AgileObjects.AgileMapper library's extension methods (not served by any package
// registry here): x.DeepClone() and x.Map().Over(y), written from the project's calls.
namespace AgileObjects.AgileMapper.Extensions
{
    /// <summary>
    ///     Extension-method forms of the Mapper calls.
    /// </summary>
    public static class MappingExtensions
    {
        /// <summary>
        ///     Returns a deep copy of the object.
        /// </summary>
        public static TSource DeepClone<TSource>(this TSource source)
        {
            return Mapper.DeepClone(source);
        }

        /// <summary>
        ///     Starts a mapping from the object; finish it with Over, OnTo or ToANew.
        /// </summary>
        public static MappingSource<TSource> Map<TSource>(this TSource source)
        {
            return Mapper.Map(source);
        }
    }
}
