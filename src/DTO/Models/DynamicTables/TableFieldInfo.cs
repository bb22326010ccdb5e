using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RALVAVEX.DTO.Models.DynamicTables;

/// <summary>
/// 动态表字段信息
/// </summary>
public class TableFieldInfo
{
    /// <summary>
    /// 字段名称
    /// </summary>
    public string FieldName { get; set; }

    /// <summary>
    /// 展示名称
    /// </summary>
    public string FieldDisplayName { get; set; }

    /// <summary>
    /// 国际化字段映射
    /// </summary>
    [JsonIgnore]
    public string I18nKey { get; set; }
    
    /// <summary>
    /// 是否是关联主键
    /// </summary>
    [JsonIgnore]
    public bool IsRelationKey { get; set; }
    
    /// <summary>
    /// 是否是计算属性
    /// </summary>
    [JsonIgnore]
    public bool IsComputed { get; set; }

    /// <summary>
    /// 表格列宽
    /// </summary>
    public int Width { get; set; }

    /// <summary>
    /// 枚举转字符串是否包含字段前缀
    /// </summary>
    public string Format { get; set; }

    /// <summary>
    /// 排序号
    /// </summary>
    [JsonIgnore]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// 筛选排序号
    /// </summary>
    [JsonIgnore]
    public int FilterDisplayOrder { get; set; }

    #region 过滤展示

    /// <summary>
    /// 筛选类型
    /// </summary>
    public FilterType FilterType { get; set; }

    /// <summary>
    /// 下拉框类型
    /// </summary>
    public DropDownType DropDownType { get; set; }

    /// <summary>
    /// 是否可以多选
    /// </summary>
    [JsonProperty("multiple")]
    public bool IsMultiple { get; set; }

    /// <summary>
    /// 所有字段是否展示为搜索框，和智能完成出来的结果一样
    /// </summary>
    [JsonIgnore]
    public bool IsDefaultFilter { get; set; }

    /// <summary>
    /// 是否是子查询
    /// </summary>
    [JsonIgnore]
    public bool IsSubquery { get; set; }

    /// <summary>
    /// 过滤分组名称
    /// </summary>
    [JsonIgnore]
    public string FilterGroup { get; set; }

    /// <summary>
    /// 枚举
    /// </summary>
    public string EnumCode { get; set; }

    /// <summary>
    /// 不支持的枚举值
    /// </summary>
    public int[] IgnoreEnumValues { get; set; } = [];

    #endregion

    #region 后端方法使用

    /// <summary>
    /// 字段自动锁定
    /// </summary>
    [JsonIgnore]
    public FixedType FixedType { get; set; }

    /// <summary>
    /// 表实体类型
    /// </summary>
    [JsonIgnore]
    public Type TableType { get; set; }

    /// <summary>
    /// 实体类型
    /// </summary>
    [JsonIgnore]
    public Type PropertyType { get; set; }

    #region 排序

    /// <summary>
    /// Like the other members marked JsonIgnore, this stays server-side and is never serialized to
    /// the client.
    /// </summary>
    [JsonIgnore] public bool IsFilterable { get; set; }

    /// <summary>
    /// 过滤排序
    /// </summary>
    [JsonIgnore]
    public int FilterSort { get; set; }

    /// <summary>
    /// 排序优先级
    /// </summary>
    [JsonIgnore] public int SortablePriority { get; set; }
    
    /// <summary>
    /// 是否可排序
    /// </summary>
    [JsonIgnore] public bool IsSortable { get; set; }
    
    /// <summary>
    /// 是否默认排序字段
    /// </summary>
    [JsonIgnore] public bool IsDefaultSort { get; set; }

    /// <summary>
    /// 默认排序
    /// </summary>
    [JsonIgnore] public bool DefaultValueIsAsc { get; set; }

    #endregion

    /// <summary>
    /// 是否在表格中添加（有些字段不需要添加到表格中，表格保留id）
    /// </summary>
    [JsonIgnore] public bool IsConfigVisible { get; set; }

    /// <summary>
    /// 当前字段是否真正可见，默认情况下是根据IsConfigVisible来设置
    /// 当没有配置动态表时，将全部字段返回前端校验列是否可见时，会使用该字段
    /// 此时IsConfigVisible被设置为true，但IsVisible设置为false，后端查询时反射表格时会使用该字段
    /// </summary>
    [JsonIgnore] public bool IsVisible { get; set; }
    
    /// <summary>
    /// 表格字段名称
    /// </summary>
    [JsonIgnore]
    public string DatabaseFieldName { get; set; }

    /// <summary>
    /// 接收参数DTO属性名称
    /// </summary>
    [JsonIgnore]
    public string DtoPropertyName { get; set; }

    /// <summary>
    /// 获取默认宽度（如果没有设置Width，则根据筛选类型推断）
    /// </summary>
    public int GetDefaultWidth()
    {
        // An explicit positive Width always wins; zero or a negative value falls through to the
        // filter-type default.
        if (Width > 0) return Width;

        // Worked values: a 日期 column with Width 0 gets 120, a 是否 column gets 80, and 无 or 文本 falls
        // to the 100 default.
        return FilterType switch
        {
            FilterType.下拉数字 => 100,
            FilterType.下拉文本 => 120,
            FilterType.日期 => 120,
            FilterType.数字 or FilterType.是否 or FilterType.单选框 => 80,
            _ => 100
        };
    }

    #endregion

    /// <summary>
    /// 支持的筛选操作符
    /// </summary>
    public IReadOnlyList<DictDataServiceModel> SupportedOperators { get; set; } = [];
}
