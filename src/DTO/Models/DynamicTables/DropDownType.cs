namespace RALVAVEX.DTO.Models.DynamicTables;

/// <summary>
/// 下拉框类型
/// </summary>
public enum DropDownType
{
    /// <summary>
    /// 不适用
    /// </summary>
    无 = 0,

    /// <summary>
    /// 枚举
    /// </summary>
    枚举 = 1,

    #region 通用时使用的类型

    /// <summary>
    /// 国家地区
    /// </summary>
    国家地区 = 100,

    #endregion

    #region 公司相关

    /// <summary>
    /// 公司相关的合约
    /// </summary>
    公司合约 = 200,

    #endregion

    #region 账号相关

    /// <summary>
    /// 账号（所有账号）
    /// </summary>
    账号 = 1000,

    /// <summary>
    /// 账号（客服人员）
    /// </summary>
    账号_客服 = 1010,
    
    /// <summary>
    /// 账号（销售人员）
    /// </summary>
    账号_销售 = 1020,

    /// <summary>
    /// 账号（业务员）
    /// </summary>
    账号_业务 = 1030,
    
    /// <summary>
    /// 账号（报关人员）
    /// </summary>
    账号_关务 = 1500,
    
    /// <summary>
    /// 账号（派送操作）
    /// </summary>
    账号_派送操作 = 1510,
    
    /// <summary>
    /// 账号（国外操作）
    /// </summary>
    账号_国外操作 = 1520,
    
    /// <summary>
    /// 账号（国外业务）
    /// </summary>
    账号_国外业务 = 1530,

    #endregion

    #region 仓库相关

    /// <summary>
    /// 所有仓库
    /// </summary>
    仓库 = 2000,

    /// <summary>
    /// 仓库（自营仓）
    /// </summary>
    仓库_自营仓 = 2001,

    /// <summary>
    /// 仓库（监管仓）
    /// </summary>
    仓库_监管仓 = 2002,

    /// <summary>
    /// 仓库（亚马逊仓）
    /// </summary>
    仓库_亚马逊 = 2003,
    
    /// <summary>
    /// 私人仓库
    /// </summary>
    仓库_私人仓 = 2100,

    #endregion

    #region 往来单位相关

    /// <summary>
    /// 所有单位
    /// </summary>
    单位 = 3000,

    /// <summary>
    /// 单位（自己的分公司）
    /// </summary>
    单位_分公司 = 3001,

    /// <summary>
    /// 单位（境内分公司）
    /// </summary>
    单位_境内分公司 = 3002,
    
    /// <summary>
    /// 单位（境外分公司）
    /// </summary>
    单位_境外分公司 = 3003,

    /// <summary>
    /// 单位（客户）
    /// </summary>
    单位_客户 = 3010,

    /// <summary>
    /// 单位（客户的收货人）
    /// </summary>
    单位_收货人 = 3011,

    /// <summary>
    /// 单位（客户的发货人）
    /// </summary>
    单位_发货人 = 3012,

    /// <summary>
    /// 单位（通知人）
    /// </summary>
    单位_通知人 = 3013,

    /// <summary>
    /// 单位（代理）
    /// </summary>
    单位_代理 = 3014,

    /// <summary>
    /// （单位）船司
    /// </summary>
    单位_船司 = 3030,

    /// <summary>
    /// 单位（清关行）
    /// </summary>
    单位_清关行 = 3040,

    /// <summary>
    /// （单位）拖车行
    /// </summary>
    单位_拖车行 = 3050,
    
    /// <summary>
    /// 单位（快递公司）
    /// </summary>
    单位_快递公司 = 3060,
    
    /// <summary>
    /// 单位（税务代理）
    /// </summary>
    单位_税务代理 = 3070,
    
    #endregion

    #region 港口相关

    /// <summary>
    /// 所有港口
    /// </summary>
    港口 = 5000,

    /// <summary>
    /// 所有码头
    /// </summary>
    港口_码头 = 5001,

    /// <summary>
    /// 起运港（中国口岸）
    /// </summary>
    港口_起运港 = 5002,

    /// <summary>
    /// 目的港（海外口岸）
    /// </summary>
    港口_目的港 = 5003,

    /// <summary>
    /// 驳船港
    /// </summary>
    港口_驳船港 = 5004,

    /// <summary>
    /// 提柜点
    /// </summary>
    港口_提柜点 = 5100,

    /// <summary>
    /// 还柜点
    /// </summary>
    港口_还柜点 = 5101

    #endregion
}
