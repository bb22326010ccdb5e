using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 普通字段映射（用于 JOIN）
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class FieldMapAttribute<T> : Attribute, IFieldMapAttribute
    where T : class
{
    /// <summary>
    /// 字段所属的表类型
    /// </summary>
    public Type TableType => typeof(T);

    /// <summary>
    /// 表字段名
    /// 还需要用到当前字段根据TableType反射时会使用该字段，如果为空就使用当前字段名
    /// </summary>
    public string FieldName { get; set; }

    /// <summary>
    /// 展示名称
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// 是否是子表
    /// </summary>
    public virtual bool IsSubTable => false;

    /// <summary>
    /// FieldName stays null here, so the reflected field name falls back to the decorated
    /// property's own name.
    /// </summary>
    public FieldMapAttribute(string displayName)
    {
        DisplayName = displayName;
    }

    /// <summary>
    /// The display name comes first, matching the single-argument constructor.
    /// </summary>
    public FieldMapAttribute(string displayName, string fieldName)
    {
        // This names the column on TableType when it differs from the DTO property name.
        FieldName = fieldName;
        DisplayName = displayName;
    }
}

/// <summary>
/// 子表映射（用于一对多子查询）
/// </summary>
public class SubTableAttribute<T> : FieldMapAttribute<T> where T : class
{
    /// <summary>
    /// 是否是子表
    /// </summary>
    public override bool IsSubTable => true;

    /// <summary>
    ///  1 to n的子表，不会对主表中的id或指定条件的字段进行SQL查询
    ///  只返回配置的动态字段字段（筛选、筛选项、展示）
    /// </summary>
    /// <param name="displayName">展示名称</param>
    public SubTableAttribute(string displayName) : base(displayName)
    {
    }

    /// <summary>
    ///  1 to n的子表，不会对主表中的id或指定条件的字段进行SQL查询
    ///  只返回配置的动态字段字段（筛选、筛选项、展示）
    /// </summary>
    /// <param name="displayName">展示名称</param>
    /// <param name="fieldName">数据库字段名称</param>
    public SubTableAttribute(string displayName, string fieldName) : base(displayName, fieldName)
    {
    }
}
