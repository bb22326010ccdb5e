using RALVAVEX.DTO.Models.Enums;

namespace RALVAVEX.DTO.Models
{
    /// <summary>
    /// Group, company and department ids are nullable, so a missing level is null rather than 0.
    /// </summary>
    public class DataPermissionUserResponse
    {

        /// <summary>
        /// 用户Uid
        /// </summary>
        public long Auid { get; set; }
        /// <summary>
        /// 职位Id
        /// </summary>
        public int PositionId { get; set; }
        /// <summary>
        /// 内部外部用户类型
        /// </summary>
        public int PositionCategory { get; set; }


        /// <summary>
        /// 分组id
        /// </summary>
        public long? GroupId { get; set; }


        /// <summary>
        /// 企业Id
        /// </summary>
        public long? CompanyId { get; set; }

        /// <summary>
        /// 部门id
        /// </summary>
        public long? DepartmentId { get; set; }


        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool SuperAdmin { get; set; }
    }
}
