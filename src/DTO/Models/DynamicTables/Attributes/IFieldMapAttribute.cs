using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 字段映射
/// </summary>
public interface IFieldMapAttribute
{
    /// <summary>
    /// 所属表
    /// </summary>
    Type TableType { get; }

    /// <summary>
    /// 字段名
    /// </summary>
    string FieldName { get; }

    /// <summary>
    /// 展示名称
    /// </summary>
    string DisplayName { get; }
    
    /// <summary>
    /// 是否是子表
    /// </summary>
    bool IsSubTable { get; }
}
