/*
 * Empty returns a new parameterless PageList, and From wraps a source page and an item converter
 * into a page of the converted type.
 */
namespace RALVAVEX.FreesqlContext.Extensions
{
    public static class PagedList
    {
        public static IPageList<T> Empty<T>()
        {
            return new PageList<T>();
        }

        public static IPageList<TResult> From<TResult, TSource>(IPageList<TSource> source, Func<IEnumerable<TSource>, IEnumerable<TResult>> converter)
        {
            return new PageList<TSource, TResult>(source, converter);
        }
    }
}
