/*
 * Property attribute holding column display settings: order, width, visibility, fixed position and
 * format. Its constructors set the order alone or the order with the width. Anything left unset
 * keeps the property defaults, with IsVisible starting as true.
 */
using System;

namespace RALVAVEX.DTO.Models.DynamicTables.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class DisplayAttribute : Attribute
{
    /// <summary>
    /// 字段显示顺序，展示到表格、编辑器等过程中
    /// </summary>
    public int DisplayOrder { get; set; }

    /// <summary>
    /// 列宽
    /// </summary>
    public int Width { get; set; }

    /// <summary>
    /// 是否是查询字段
    /// </summary>
    public bool IsVisible { get; set; } = true;

    /// <summary>
    /// 自动锁定位置
    /// </summary>
    public FixedType FixedType { get; set; }

    /// <summary>
    /// 格式化
    /// </summary>
    public string Format { get; set; }

    public DisplayAttribute()
    {
    }

    /// <summary>
    /// Width stays 0 here, and FixedType stays 无 (0).
    /// </summary>
    public DisplayAttribute(int displayOrder)
    {
        DisplayOrder = displayOrder;
    }

    public DisplayAttribute(int displayOrder, int width)
    {
        DisplayOrder = displayOrder;
        Width = width;
    }
}
