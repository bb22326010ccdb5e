using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 标记可排序的支持
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class SortableAttribute : Attribute
{
    /// <summary>
    /// 是否可排序
    /// </summary>
    public bool IsSortable { get; set; } = true;

    /// <summary>
    /// 排序优先级
    /// </summary>
    public int Priority { get; set; }
    
    /// <summary>
    /// 是否默认排序字段
    /// </summary>
    public bool IsDefaultSort { get; set; }

    /// <summary>
    /// 默认排序
    /// </summary>
    public bool DefaultValueIsAsc { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public SortableAttribute()
    {
    }

    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="defaultValueIsAsc">true为升序，false为降序</param>
    /// <param name="priority"></param>
    public SortableAttribute(bool defaultValueIsAsc, int priority = 0)
    {
        // A value of true means ascending and false means descending; this only applies when the
        // field is the default sort.
        DefaultValueIsAsc = defaultValueIsAsc;
        // Priority defaults to 0 when it is omitted.
        Priority = priority;
    }
}
