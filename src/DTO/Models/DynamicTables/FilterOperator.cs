namespace RALVAVEX.DTO.Models.DynamicTables;

/// <summary>
/// 筛选操作符
/// </summary>
public enum FilterOperator
{
    /// <summary>
    /// Values have gaps; persisted or transmitted numbers must keep these exact values.
    /// </summary>
    等于 = 1,
    不等于 = 2,
    大于 = 3,
    大于等于 = 4,
    小于 = 5,
    小于等于 = 6,
    包含 = 7,
    开始于 = 20,
    结束于 = 21,
    为空 = 30,
    不为空 = 31,
    范围 = 40, // between

    // ===== 日期/时间专用 用于描述日期筛选规则的专有词汇，不适合数字类使用 =====
    早于 = 41, // before
    /// <summary>
    /// Only the 日期 filter type lists 早于 and 晚于 among its operators.
    /// </summary>
    晚于 = 42 // after
}
