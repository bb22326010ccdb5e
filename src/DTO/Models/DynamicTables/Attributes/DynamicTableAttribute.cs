using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 动态表
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class DynamicTableAttribute : Attribute
{
    /// <summary>
    /// 动态表编码
    /// </summary>
    public string DynamicCode { get; set; }

    /// <summary>
    /// 动态表描述
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// 主表（不包含主表的字段查询）
    /// </summary>
    /// <param name="dynamicCode"></param>
    /// <param name="description"></param>
    public DynamicTableAttribute(string dynamicCode, string description = null)
    {
        // The code is stored as given, with no null or blank check, so callers must supply a
        // usable code.
        DynamicCode = dynamicCode;
        // Description defaults to null when it is omitted.
        Description = description;
    }
}
