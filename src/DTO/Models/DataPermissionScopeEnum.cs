namespace RALVAVEX.DTO.Models;

/// <summary>
/// 权限范围枚举
/// </summary>
public enum DataPermissionScopeEnum
{
    /// <summary>
    /// The numeric values match OrganizeTypeEnum, so the two enums line up value for value.
    /// </summary>
    区域 = 0,
    公司 = 1,
    部门 = 2,
    组 = 3
}
