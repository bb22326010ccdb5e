using System.ComponentModel;

namespace RALVAVEX.DTO.Models;

/// <summary>
/// 账户类型枚举
/// </summary>
public enum AccountTypeEnum
{
    /// <summary>
    /// 普通员工
    /// </summary>
    [Description("普通员工")] 
    普通员工 = 0,

    /// <summary>
    /// 部门主管
    /// </summary>
    [Description("部门主管")] 
    部门主管 = 5,

    /// <summary>
    /// 公司负责人
    /// </summary>
    [Description("公司负责人")] 
    公司负责人 = 10,

    /// <summary>
    /// 系统管理者
    /// </summary>
    [Description("超级管理员")] 
    超级管理员 = 100,

    /// <summary>
    /// 机器人
    /// </summary>
    [Description("机器人")] 
    机器人 = 150
}
