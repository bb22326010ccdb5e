using System.Collections.Generic;

namespace RALVAVEX.FreesqlContext.Extensions;

/// <summary>
/// A read-only page of results plus the paging metadata needed to navigate.
/// </summary>
public interface IPageList<T>
{
    /// <summary>
    /// 0是1页；1是1页
    /// </summary>
    int IndexFrom { get; }

    /// <summary>
    /// 页码
    /// </summary>
    int PageIndex { get; }

    /// <summary>
    /// 分页大小
    /// </summary>
    int PageSize { get; }

    /// <summary>
    /// 总行数
    /// </summary>
    long TotalCount { get; }

    /// <summary>
    /// 总页数
    /// </summary>
    int TotalPages { get; }

    /// <summary>
    /// 数据
    /// </summary>
    IList<T> Items { get; }

    /// <summary>
    /// 是否有上一页
    /// </summary>
    bool HasPreviousPage { get; }

    /// <summary>
    /// 是否有下一页
    /// </summary>
    bool HasNextPage { get; }
}
