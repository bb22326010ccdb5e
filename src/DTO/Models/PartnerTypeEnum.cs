using System.ComponentModel;

namespace RALVAVEX.DTO.Models;

/// <summary>
/// 合伙人类型枚举
/// </summary>
public enum PartnerTypeEnum
{
    /// <summary>
    /// 公司
    /// </summary>
    [Description("公司")] 
    公司 = 1,

    /// <summary>
    /// 个人
    /// </summary>
    [Description("个人")]
    个人 = 2
}
