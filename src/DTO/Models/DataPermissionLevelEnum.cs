namespace RALVAVEX.DTO.Models;

/// <summary>
/// 数据权限
/// </summary>
public enum DataPermissionLevelEnum
{
    /// <summary>
    /// 查看自己
    /// </summary>
    查看自己 = 1,

    /// <summary>
    /// 查看小组
    /// </summary>
    查看本组 = 2,

    /// <summary>
    /// 查看部门
    /// </summary>
    查看本部门 = 3,

    /// <summary>
    /// 查看公司
    /// </summary>
    查看本公司 = 4,

    /// <summary>
    /// 查看所有公司
    /// </summary>
    查看所有公司 = 5,

    /// <summary>
    /// 自定义公司
    /// </summary>
    自定义公司 = 10,

    /// <summary>
    /// 自定义员工
    /// </summary>
    自定义员工 = 15,

    /// <summary>
    /// 自定义小组
    /// </summary>
    自定义小组 = 20,

    /// <summary>
    /// 自定义部门
    /// </summary>
    自定义部门 = 25
}
