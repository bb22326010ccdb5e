using RALVAVEX.DTO.Models.DynamicTables.Attributes;

namespace RALVAVEX.DTO.Models.DynamicTables;

/// <summary>
/// 前端筛选展示的样式，一个字段只能有一种丝筛选展示的样式
/// </summary>
public enum FilterType
{
    /// <summary>
    /// 无
    /// </summary>
    无 = 0,

    /// <summary>
    /// （搜索框）文本
    /// </summary>
    [SupportedOperators(FilterOperator.等于, FilterOperator.不等于, FilterOperator.包含, FilterOperator.开始于,
        FilterOperator.结束于, FilterOperator.为空, FilterOperator.不为空)]
    文本 = 1,

    /// <summary>
    /// （搜索框）数字
    /// </summary>
    [SupportedOperators(FilterOperator.等于, FilterOperator.不等于, FilterOperator.大于, FilterOperator.大于等于,
        FilterOperator.小于, FilterOperator.小于等于, FilterOperator.范围)]
    数字 = 2,

    /// <summary>
    /// （单选框）是或不是，有些地方可能需要任意多个字段组合进行筛选，此时是当前字段自动展现为是或不是，发送的值是true和false
    /// </summary>
    [SupportedOperators(FilterOperator.等于, FilterOperator.不等于)]
    是否 = 3,

    /// <summary>
    /// 单选框；单选 or 多选
    /// </summary>
    [SupportedOperators(FilterOperator.包含, FilterOperator.等于, FilterOperator.不等于)]
    单选框 = 5,

    /// <summary>
    /// （下拉框）数字
    /// </summary>
    [SupportedOperators(FilterOperator.等于, FilterOperator.不等于, FilterOperator.包含)]
    下拉数字 = 10,

    /// <summary>
    /// （下拉框）文本
    /// </summary>
    [SupportedOperators(FilterOperator.等于)]
    下拉文本 = 11,

    /// <summary>
    /// （日期选择器）日期
    /// </summary>
    [SupportedOperators(FilterOperator.晚于, FilterOperator.早于, FilterOperator.范围, FilterOperator.为空,
        FilterOperator.不为空)]
    日期 = 20
}
