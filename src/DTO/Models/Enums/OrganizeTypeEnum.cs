using System.ComponentModel;

namespace RALVAVEX.DTO.Models.Enums;

/// <summary>
/// 组织类型枚举
/// </summary>
public enum OrganizeTypeEnum
{
    /// <summary>
    /// 区域
    /// </summary>
    [Description("区域")]
    区域 = 0,
    
    /// <summary>
    /// 公司
    /// </summary>
    [Description("公司")]
    公司 = 1,
    
    /// <summary>
    /// 部门
    /// </summary>
    [Description("部门")]
    部门 = 2,
    
    /// <summary>
    /// 组
    /// </summary>
    [Description("组")]
    组 = 3
}
