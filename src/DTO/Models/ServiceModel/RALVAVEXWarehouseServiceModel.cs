namespace RALVAVEX.DTO.Models.ServiceModel
{
    /// <summary>
    /// 仓库 业务服务表
    /// </summary>
    public class RALVAVEXWarehouseServiceModel
    {
        /// <summary>
        /// 仓库ID
        /// </summary>
        public long WarehouseId { get; set; }

        /// <summary>
        /// 仓库编码
        /// </summary>
        public string WarehouseCode { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName { get; set; }

        /// <summary>
        /// 仓库类型
        /// </summary>
        public int WarehouseType { get; set; }

        /// <summary>
        /// 国家代码
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string FullAddress { get; set; }
    }
}
