namespace RALVAVEX.FreesqlContext.Extensions
{
    /// <summary>
    /// 分页数据，由查询结果填充
    /// </summary>
    public class PageList<T> : IPageList<T>
    {
        /// <summary>
        /// 0是1页；1是1页
        /// </summary>
        public int IndexFrom { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 总行数
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        /// 总页数，不足一页按一页计算
        /// </summary>
        public int TotalPages => PageSize == 0 ? 0 : (int)((TotalCount + PageSize - 1) / PageSize);

        /// <summary>
        /// 数据
        /// </summary>
        public IList<T> Items { get; set; } = new List<T>();

        /// <summary>
        /// 是否有上一页
        /// </summary>
        public bool HasPreviousPage => PageIndex > IndexFrom;

        /// <summary>
        /// 是否有下一页
        /// </summary>
        public bool HasNextPage => PageIndex - IndexFrom + 1 < TotalPages;
    }

    /// <summary>
    /// 转换后的分页数据，保留原分页的页码和行数
    /// </summary>
    public class PageList<TSource, TResult> : PageList<TResult>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="source">原分页</param>
        /// <param name="converter">数据转换</param>
        public PageList(IPageList<TSource> source, Func<IEnumerable<TSource>, IEnumerable<TResult>> converter)
        {
            IndexFrom = source.IndexFrom;
            PageIndex = source.PageIndex;
            PageSize = source.PageSize;
            TotalCount = source.TotalCount;
            Items = converter(source.Items).ToList();
        }
    }
}
