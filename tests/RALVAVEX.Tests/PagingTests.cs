/*
 * Checks how PagingBaseRequest adds sorts and rewrites sort names. One form of the mapping takes a
 * projection expression and the other a DTO type; both rename only properties marked with
 * SortFieldMapping. The file also checks the paging flags of PagedList and PageList, and that
 * System.Text.Json does not fill DataPermissionBase's ids.
 */
using System.Linq.Expressions;
using RALVAVEX.FreesqlContext.Extensions;
using Xunit;

namespace RALVAVEX.Tests;

public class PagingTests
{
    public class Source
    {
        public string NameCN { get; set; }
        public DateTime Created { get; set; }
    }

    /// <summary>
    /// Each property tests one mapping case: a mark with no name, a mark with an explicit name, a
    /// mark on a computed binding, and no mark.
    /// </summary>
    public class OrderDto
    {
        [SortFieldMapping]
        public string Name { get; set; }

        [SortFieldMapping("o.CreatedAt")]
        public DateTime CreateTime { get; set; }

        [SortFieldMapping]
        public string Label { get; set; }

        public string Plain { get; set; }
    }

    public class OtherDto
    {
        [SortFieldMapping]
        public DateTime CreateTime { get; set; }
    }

    /// <summary>
    /// Adds every field as descending, so only the field names differ between requests.
    /// </summary>
    static PagingBaseRequest Request(params string[] fields)
    {
        var request = new PagingBaseRequest();
        foreach (var field in fields)
        {
            request.SetSort(field, "desc");
        }
        return request;
    }

    static string[] Fields(PagingBaseRequest request) => request.Sorts.Select(s => s.Field).ToArray();

    [Fact]
    public void SetSort_AppendsInOrderAndMakesNullSortsAnew()
    {
        // With Sorts null, the first SetSort must create the list.
        var request = new PagingBaseRequest { Sorts = null };

        request.SetSort("name", "ASC");
        request.SetSort("name", "desc");
        request.SetSort("code", null);

        Assert.Equal(new[] { "name", "name", "code" }, Fields(request));
        // "ASC" in upper case counts as ascending, while a null order counts as descending.
        Assert.True(request.Sorts[0].IsAsc());
        Assert.False(request.Sorts[1].IsAsc());
        Assert.False(request.Sorts[2].IsAsc());
    }

    /// <summary>
    /// Name and CreateTime bind plain members of u, while Label binds a concatenation.
    /// </summary>
    static readonly Expression<Func<Source, OrderDto>> projection = u => new OrderDto
    {
        Name = u.NameCN,
        CreateTime = u.Created,
        Label = u.NameCN + "!",
        Plain = u.NameCN
    };

    [Fact]
    public void SetSortFieldMapping_Projection_MapsMarkedPropertiesFromAttributeOrBinding()
    {
        var request = Request("name", "NAME", "createtime", "label", "plain");

        request.SetSortFieldMapping(projection.Body);

        // Traced: "name" takes the binding "u.NameCN". "NAME" does not match and stays.
        // "createtime" takes the attribute's "o.CreatedAt" over the binding. "label" stays because
        // its binding is not a plain member. "plain" stays because it has no mark.
        Assert.Equal(new[] { "u.NameCN", "NAME", "o.CreatedAt", "label", "plain" }, Fields(request));
    }

    [Fact]
    public void SetSortFieldMapping_OtherExpressionFallsBackToItsType()
    {
        var request = Request("name");

        // A parameter expression is not a projection, so its Type, OrderDto, is used instead. The
        // unnamed mark then maps "name" to the property name "Name".
        request.SetSortFieldMapping(Expression.Parameter(typeof(OrderDto), "d"));

        Assert.Equal(new[] { "Name" }, Fields(request));
    }

    [Fact]
    public void SetSortFieldMapping_NoSorts_DoesNothing()
    {
        // Neither form of the mapping may create a list when Sorts is null.
        var request = new PagingBaseRequest { Sorts = null };

        request.SetSortFieldMapping(typeof(OrderDto));
        request.SetSortFieldMapping(projection.Body);

        Assert.Null(request.Sorts);
    }

    [Fact]
    public void SetSortFieldMapping_Type_MapsToMappingNameOrPropertyName()
    {
        var request = Request("createtime", "name", "plain");

        request.SetSortFieldMapping(typeof(OrderDto));

        // Without a projection, the attribute's name or the property name is used; "plain" has no
        // mark and is not touched.
        Assert.Equal(new[] { "o.CreatedAt", "Name", "plain" }, Fields(request));
    }

    [Fact]
    public void SetSortFieldMapping_Type_KeepsMappingPerType()
    {
        // The same field name must map differently for OrderDto and OtherDto, so a mapping learned
        // for one type must not reach the other.
        var first = Request("createtime");
        var second = Request("createtime");

        first.SetSortFieldMapping(typeof(OrderDto));
        second.SetSortFieldMapping(typeof(OtherDto));

        Assert.Equal(new[] { "o.CreatedAt" }, Fields(first));
        Assert.Equal(new[] { "CreateTime" }, Fields(second));
    }

    [Fact]
    public void PagedList_EmptyAndFromKeepCountsAndConvertItems()
    {
        var empty = PagedList.Empty<int>();
        Assert.Empty(empty.Items);
        Assert.Equal(0, empty.TotalCount);
        // The empty page reports no pages, and so no previous or next page.
        Assert.Equal(0, empty.TotalPages);
        Assert.False(empty.HasPreviousPage);
        Assert.False(empty.HasNextPage);

        var page = new PageList<int> { IndexFrom = 1, PageIndex = 2, PageSize = 3, TotalCount = 10, Items = new List<int> { 4, 5, 6 } };

        var converted = PagedList.From(page, items => items.Select(i => "#" + i));

        Assert.Equal(new[] { "#4", "#5", "#6" }, converted.Items);
        // TotalPages is (10+3-1)/3 = 4. HasPreviousPage holds since 2 > 1, and HasNextPage holds
        // since 2-1+1 = 2 < 4.
        Assert.Equal((1, 2, 3, 10L, 4), (converted.IndexFrom, converted.PageIndex, converted.PageSize, converted.TotalCount, converted.TotalPages));
        Assert.True(converted.HasPreviousPage);
        Assert.True(converted.HasNextPage);
    }

    [Fact]
    public void PageList_FirstPageHasNoPreviousAndLastPageNoNext()
    {
        // With IndexFrom 0, page 0 is the first page: TotalPages is (10+5-1)/5 = 2. Page 0 has no
        // previous page (0 > 0 is false), and page 1 has no next page (1-0+1 = 2 is not < 2).
        var first = new PageList<int> { IndexFrom = 0, PageIndex = 0, PageSize = 5, TotalCount = 10 };
        var last = new PageList<int> { IndexFrom = 0, PageIndex = 1, PageSize = 5, TotalCount = 10 };

        Assert.Equal(2, first.TotalPages);
        Assert.False(first.HasPreviousPage);
        Assert.True(first.HasNextPage);
        Assert.True(last.HasPreviousPage);
        Assert.False(last.HasNextPage);
    }

    [Fact]
    public void DataPermissionBase_SystemTextJsonCannotSetIds()
    {
        // The JSON holds both ids, but the test expects System.Text.Json to leave both at 0.
        var model = System.Text.Json.JsonSerializer.Deserialize<DataPermissionBase>("{\"CurrentUserId\":5,\"CreatedBy\":6}");

        Assert.Equal(0, model.CurrentUserId);
        Assert.Equal(0, model.CreatedBy);
    }
}
