namespace RALVAVEX.DTO.Models.ServiceModel
{
    /// <summary>
    /// 供应商/客户——业务服务表
    /// </summary>
    public class CompanyInfoServiceModel
    {
        /// <summary>
        /// 企业ID
        /// </summary>
        public long CompanyId { get; set; }
        /// <summary>
        /// 企业中文名称
        /// </summary>
        public string NameCN { get; set; }
        /// <summary>
        /// 企业英文名称
        /// </summary>
        public string NameEN { get; set; }
        /// <summary>
        /// 企业中文名称简体
        /// </summary>
        public string NameCNFS { get; set; }
        /// <summary>
        /// 企业英文名称简体
        /// </summary>
        public string NameENFS { get; set; }
        /// <summary>
        /// 企业编码
        /// </summary>
        public string Code { get; set; }
    }
}
