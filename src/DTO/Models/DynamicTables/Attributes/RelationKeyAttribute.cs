/*
 * Parameterless marker attribute flagging a property as the relation key field.
 */
using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

/// <summary>
/// 关联主键字段
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class RelationKeyAttribute : Attribute
{
    public RelationKeyAttribute()
    {
    }
}
