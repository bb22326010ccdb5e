/*
 * Property attribute describing how a field is offered as a filter: display type, drop-down
 * source, sort position, group, ignored enum values, custom operators and multi-select.
 * IsDefaultFilter is never set directly; it is true only when FilterGroup holds non-whitespace
 * text.
 */
using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 标记是筛选的属性
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class FilterAttribute : Attribute
{
    /// <summary>
    /// 筛选类型（展示的效果）
    /// </summary>
    public FilterType FilterType { get; set; }

    /// <summary>
    /// 如果是下拉框，下拉框的类型是什么
    /// </summary>
    public DropDownType DropDownType { get; set; }

    /// <summary>
    /// 过滤参数，使用该值展示的筛选项默认是搜索框，和智能搜索展示的结果一样
    /// </summary>
    public bool IsDefaultFilter => !string.IsNullOrWhiteSpace(FilterGroup);

    /// <summary>
    /// 筛选排序
    /// </summary>
    public int FilterSort { get; set; }

    /// <summary>
    /// 过滤参数类项
    /// </summary>
    public string FilterGroup { get; set; }

    /// <summary>
    /// 过滤枚举，不需要放到过滤筛选项中的枚举值（枚举：需要【不允许3级目录】和【为空】的筛选时使用）
    /// </summary>
    public int[] IgnoreEnumValues { get; set; } = [];

    /// <summary>
    /// 该字段自定义支持的筛选操作符
    /// </summary>
    public FilterOperator[] CustomOperators { get; set; } = [];

    public bool IsMultiple { get; set; } = true;

    /// <summary>
    /// 定义为是一个筛选展示文本框(表格的每一条数据的该值相同，使用这个特性添加)
    /// </summary>
    public FilterAttribute()
    {
    }

    /// <summary>
    /// A non-blank group such as "单号" makes IsDefaultFilter true, while "" or spaces leave it
    /// false.
    /// </summary>
    public FilterAttribute(string filterGroup, int filterSort = 0)
    {
        FilterGroup = filterGroup;
        FilterSort = filterSort;
    }

    /// <summary>
    /// FilterGroup stays null here, so IsDefaultFilter is false and FilterSort is 0.
    /// </summary>
    public FilterAttribute(FilterType filterType, DropDownType dropDownType)
    {
        FilterType = filterType;
        DropDownType = dropDownType;
    }
}
