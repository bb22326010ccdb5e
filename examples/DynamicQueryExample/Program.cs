/*
 * Reads a filter request from JSON, prints each filter value with the runtime type it was read as,
 * and renames the sort fields through a projection. It then pages seven in-memory orders with the
 * request's page index and size, and converts the page with PagedList.From. The request must be
 * read first, because both the sort mapping and the paging read from it.
 */
using System.Linq.Expressions;
using Newtonsoft.Json;
using RALVAVEX.DTO.Models.DynamicTables;
using RALVAVEX.FreesqlContext.Extensions;

// Does a caller's part: reads a DynamicQueryRequest from the JSON file named by the first argument,
// maps its sorts onto a projection and pages a few rows of its own.
var request = JsonConvert.DeserializeObject<DynamicQueryRequest>(File.ReadAllText(args[0]));

Console.WriteLine("Filters:");
foreach (var filter in request.Filters)
{
    // Show prints the type name next to each value, so ints, longs, doubles, strings and nested
    // object arrays can be told apart; a null value prints as "null" rather than failing.
    Console.WriteLine($"  {filter.FieldName} {filter.Operator}: Value = {Show(filter.Value)}; SecondValue = {Show(filter.SecondValue)}");
}

Expression<Func<Order, OrderDto>> projection = o => new OrderDto { Code = o.OrderNo, Weight = o.GrossWeight };
// Going by PagingTests, a lower-case sort name such as "code" becomes the attribute's text
// "o.order_no", and "weight" becomes the projection's binding "o.GrossWeight". A name in another
// case, such as "Code", is left as it is.
request.SetSortFieldMapping(projection.Body);
Console.WriteLine("Sorts:");
foreach (var sort in request.Sorts)
{
    Console.WriteLine($"  {sort.Field} {(sort.IsAsc() ? "asc" : "desc")}");
}

// Weights are i * 2.5, so the seven orders run from SO-001 at 2.5 to SO-007 at 17.5.
var orders = Enumerable.Range(1, 7).Select(i => new Order { OrderNo = $"SO-{i:000}", GrossWeight = i * 2.5 }).ToList();
// Skip assumes the first page is 1, which is why IndexFrom is 1. For PageIndex 2 and PageSize 3 it
// skips 3 rows and shows SO-004 to SO-006, with TotalPages (7+3-1)/3 = 3, so both a previous and a
// next page exist.
var page = new PageList<Order>
{
    IndexFrom = 1,
    PageIndex = request.PageIndex,
    PageSize = request.PageSize,
    TotalCount = orders.Count,
    Items = orders.Skip((request.PageIndex - 1) * request.PageSize).Take(request.PageSize).ToList()
};
// From keeps the index, size and count of the page and converts only its Items through the
// compiled projection.
var rows = PagedList.From(page, items => items.Select(projection.Compile()));
Console.WriteLine($"Page {rows.PageIndex} of {rows.TotalPages}, previous: {rows.HasPreviousPage}, next: {rows.HasNextPage}");
foreach (var row in rows.Items)
{
    Console.WriteLine($"  {row.Code} {row.Weight}");
}

static string Show(object value) => value switch
{
    null => "null",
    object[] items => $"Object[] [{string.Join(", ", items.Select(Show))}]",
    _ => $"{value.GetType().Name} {value}"
};

class Order
{
    public string OrderNo { get; set; }
    public double GrossWeight { get; set; }
}

class OrderDto
{
    [SortFieldMapping("o.order_no")]
    public string Code { get; set; }

    [SortFieldMapping]
    public double Weight { get; set; }
}
