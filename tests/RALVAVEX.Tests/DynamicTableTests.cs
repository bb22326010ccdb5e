/*
 * Checks the dynamic table models. Filter values in a DynamicQueryRequest must read from JSON as
 * plain CLR values and survive a write-and-read round trip. DynamicTableConfig must serialize only
 * the members the client gets, and TableFieldInfo must pick default widths. The attributes on a
 * DTO are read by reflection, and the operators each FilterType supports are checked. The tests
 * share no state except the constant request JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RALVAVEX.DTO.Models.DynamicTables;
using RALVAVEX.DTO.Models.DynamicTables.Attributes;
using System.Reflection;
using Xunit;

namespace RALVAVEX.Tests;

public class DynamicTableTests
{
    /// <summary>
    /// Each value is chosen to test one case: 5 fits an int, 1.5 is a double, and 3000000000 is
    /// above int.MaxValue (2147483647). The list holds a nested array with a null, and the two
    /// dates are strings, one with Z and one without.
    /// </summary>
    const string RequestJson = """
        {
          "PageIndex": 2, "PageSize": 50, "DynamicCode": "orders",
          "Sorts": [ { "Field": "name", "Order": "asc" } ],
          "Filters": [
            { "FieldName": "Weight", "FilterType": 2, "Operator": 40, "Value": 5, "SecondValue": 1.5, "DisplayValue": "5 - 1.5" },
            { "FieldName": "Code", "Operator": 7, "Value": [1, "a", [true, null]], "SecondValue": 3000000000, "DisplayValue": null },
            { "FieldName": "Created", "FilterType": 3, "Operator": 40, "Value": "2024-05-01T08:00:00", "SecondValue": "2024-05-31T23:59:59Z" }
          ]
        }
        """;

    [Fact]
    public void DynamicQueryRequest_ReadsFilterValuesAsPlainValues()
    {
        var request = JsonConvert.DeserializeObject<DynamicQueryRequest>(RequestJson);

        Assert.Equal((2, 50, "orders"), (request.PageIndex, request.PageSize, request.DynamicCode));
        Assert.True(request.Sorts.Single().IsAsc());
        var range = request.Filters[0];
        Assert.Equal((FilterType.数字, FilterOperator.范围), (range.FilterType, range.Operator));
        // The test expects a whole number that fits in an int to come back as int, not long.
        Assert.Equal(5, Assert.IsType<int>(range.Value));
        Assert.Equal(1.5, Assert.IsType<double>(range.SecondValue));
        Assert.Equal("5 - 1.5", range.DisplayValue);
        var list = request.Filters[1];
        // JSON arrays are expected to turn into object[] at every depth, with null elements kept.
        Assert.Equal(new object[] { 1, "a", new object[] { true, null } }, Assert.IsType<object[]>(list.Value));
        Assert.Equal(3000000000L, Assert.IsType<long>(list.SecondValue));
        Assert.Null(list.DisplayValue);
        // The test expects date-shaped strings to stay strings, with or without a zone, rather
        // than becoming DateTime.
        Assert.Equal(("2024-05-01T08:00:00", "2024-05-31T23:59:59Z"), (request.Filters[2].Value, request.Filters[2].SecondValue));
    }

    [Fact]
    public void FieldFilter_WrittenBackReadsInToTheSameValues()
    {
        var filters = JsonConvert.DeserializeObject<DynamicQueryRequest>(RequestJson).Filters;

        // The filters are written back to JSON and read again; the values must match and the long
        // must still be a long.
        var again = JsonConvert.DeserializeObject<List<FieldFilter>>(JsonConvert.SerializeObject(filters));

        Assert.Equal(filters.Select(f => new[] { f.Value, f.SecondValue, f.DisplayValue }), again.Select(f => new[] { f.Value, f.SecondValue, f.DisplayValue }));
        Assert.IsType<long>(again[1].SecondValue);
    }

    [Fact]
    public void FieldFilter_ObjectValueThrows()
    {
        // A JSON object as a filter value is expected to throw JsonSerializationException instead
        // of being read.
        Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<FieldFilter>("{\"Value\":{\"a\":1}}"));
    }

    [Fact]
    public void DynamicTableConfig_FindsFieldsAndSendsOnlyClientMembers()
    {
        var field = new TableFieldInfo { FieldName = "Name", IsMultiple = true, I18nKey = "k", TableType = typeof(string), IsSortable = true };
        var config = new DynamicTableConfig { DtoType = typeof(string), FieldDict = { ["Name"] = field } };

        // The FieldDict lookup is case-sensitive, so "name" does not find the "Name" entry.
        Assert.Same(field, config.GetFieldInfo("Name"));
        Assert.Null(config.GetFieldInfo("name"));
        var json = JObject.Parse(JsonConvert.SerializeObject(config));
        // The order of the names is asserted too. DtoType is not among them.
        Assert.Equal(new[] { "DisplayName", "SysFilterFields", "SysVisibleFields", "PageDefaultFilterFields", "SysSortFields", "FieldDict" },
            json.Properties().Select(p => p.Name));
        var sent = (JObject)json["FieldDict"]["Name"];
        // IsMultiple goes out under the name "multiple", and I18nKey, TableType and IsSortable are
        // not sent.
        Assert.Equal(new[] { "FieldName", "FieldDisplayName", "Width", "Format", "FilterType", "DropDownType", "multiple", "EnumCode", "IgnoreEnumValues", "SupportedOperators" },
            sent.Properties().Select(p => p.Name));
        Assert.True((bool)sent["multiple"]);
    }

    [Fact]
    public void TableFieldInfo_DefaultWidthKeepsPositiveWidthElseByFilterType()
    {
        // A width of 0 is the default, so a call without a width tests the default for that filter
        // type.
        int Width(FilterType type, int width = 0) => new TableFieldInfo { FilterType = type, Width = width }.GetDefaultWidth();

        // A positive width is kept as it is. In the next case, -1 is not positive, so the width
        // falls back to the 100 that the type gives.
        Assert.Equal(55, Width(FilterType.日期, 55));
        Assert.Equal(100, Width(FilterType.下拉数字, -1));
        Assert.Equal(120, Width(FilterType.下拉文本));
        Assert.Equal(120, Width(FilterType.日期));
        Assert.Equal(new[] { 80, 80, 80 }, new[] { Width(FilterType.数字), Width(FilterType.是否), Width(FilterType.单选框) });
        Assert.Equal(100, Width(FilterType.文本));
    }

    /// <summary>
    /// Empty; it serves only as the type argument of FieldMap and SubTable.
    /// </summary>
    public class OrderTable
    {
    }

    [DynamicTable("orders", "订单")]
    public class OrderDto
    {
        [RelationKey]
        [Display(1, 150)]
        [Sortable(true, 2)]
        public long Id { get; set; }

        [Computed]
        [Filter("基本信息", 3)]
        [FieldMap<OrderTable>("名称", "name_cn")]
        public string Name { get; set; }

        [Display(IsVisible = false)]
        [Filter(FilterType.下拉数字, DropDownType.仓库)]
        [SubTable<OrderTable>("明细")]
        public long WarehouseId { get; set; }
    }

    /// <summary>
    /// GetCustomAttribute&lt;T&gt; also matches subclasses of T, which the Computed check below
    /// relies on.
    /// </summary>
    static T Attr<T>(string property) where T : Attribute => typeof(OrderDto).GetProperty(property).GetCustomAttribute<T>();

    [Fact]
    public void Attributes_ReadByReflectionFromADto()
    {
        var table = typeof(OrderDto).GetCustomAttribute<DynamicTableAttribute>();
        Assert.Equal(("orders", "订单"), (table.DynamicCode, table.Description));

        Assert.NotNull(Attr<RelationKeyAttribute>("Id"));
        var display = Attr<DisplayAttribute>("Id");
        // No IsVisible is given here, so the visible flag must default to true.
        Assert.Equal((1, 150, true), (display.DisplayOrder, display.Width, display.IsVisible));
        var sortable = Attr<SortableAttribute>("Id");
        // The second constructor argument is the priority, and the sort direction defaults to
        // ascending.
        Assert.Equal((true, true, 2), (sortable.IsSortable, sortable.DefaultValueIsAsc, sortable.Priority));

        // Computed is read through DisplayAttribute, so it is expected to derive from it and stay
        // visible.
        Assert.True(Attr<DisplayAttribute>("Name") is ComputedAttribute { IsVisible: true });
        var grouped = Attr<FilterAttribute>("Name");
        // A group-name constructor is expected to turn on default filtering and multiple
        // selection, with the number as the sort order.
        Assert.Equal((true, 3, true), (grouped.IsDefaultFilter, grouped.FilterSort, grouped.IsMultiple));
        IFieldMapAttribute map = Attr<FieldMapAttribute<OrderTable>>("Name");
        // The constructor takes the display name first and the column name second.
        Assert.Equal((typeof(OrderTable), "name_cn", "名称", false), (map.TableType, map.FieldName, map.DisplayName, map.IsSubTable));

        Assert.False(Attr<DisplayAttribute>("WarehouseId").IsVisible);
        var dropDown = Attr<FilterAttribute>("WarehouseId");
        Assert.Equal((FilterType.下拉数字, DropDownType.仓库, false), (dropDown.FilterType, dropDown.DropDownType, dropDown.IsDefaultFilter));
        IFieldMapAttribute sub = Attr<SubTableAttribute<OrderTable>>("WarehouseId");
        // A sub-table map has no column name and is flagged as a sub-table.
        Assert.Equal((null, "明细", true), (sub.FieldName, sub.DisplayName, sub.IsSubTable));
    }

    [Fact]
    public void FilterType_OnlyDateSupportsBeforeAndAfter()
    {
        // Each FilterType member name maps to the operators on its SupportedOperatorsAttribute. A
        // member without the attribute maps to an empty array, so the later lookups don't see
        // null.
        var operators = Enum.GetNames<FilterType>().ToDictionary(n => n,
            n => typeof(FilterType).GetField(n).GetCustomAttribute<SupportedOperatorsAttribute>()?.Operators ?? []);

        Assert.Equal(new[] { FilterOperator.晚于, FilterOperator.早于, FilterOperator.范围, FilterOperator.为空, FilterOperator.不为空 }, operators["日期"]);
        // Exactly one type, and no other, may allow before or after.
        Assert.Equal(new[] { "日期" }, operators.Where(o => o.Value.Contains(FilterOperator.早于) || o.Value.Contains(FilterOperator.晚于)).Select(o => o.Key));
        Assert.Equal(new[] { FilterOperator.等于, FilterOperator.不等于 }, operators["是否"]);
    }
}
