/*
 * Field attribute recording the filter operators an enum member allows, as the array given to its
 * params constructor.
 */
using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 标记支持的操作符（动态字段）
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class SupportedOperatorsAttribute : Attribute
{
    public FilterOperator[] Operators { get; }

    public SupportedOperatorsAttribute(params FilterOperator[] operators)
    {
        Operators = operators;
    }
}
