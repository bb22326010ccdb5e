/*
 * Property marker that is a DisplayAttribute, so it carries the same order, width, visibility,
 * fixed and format settings.
 */
using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 计算字段，配置之后表格支持使用表格本身的字段来组合，该字段只能是1级字段，不能使用子查询查出来的字段
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ComputedAttribute : DisplayAttribute
{
    public ComputedAttribute()
    {
    }
}
