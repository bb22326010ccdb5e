
namespace RALVAVEX.DTO.Models.ServiceModel
{
    /// <summary>
    /// 业务服务表（后台人员数据）
    /// </summary>
    public class AdminUserServiceModel
    {
        /// <summary>
        /// 人员ID
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 中文名称
        /// </summary>
        public string NameCN { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string NameEN { get; set; }
        /// <summary>
        /// 自动任务处理人使用
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 绑定员工ID
        /// </summary>
        public long? EmpId { get; set; }
    }
}
