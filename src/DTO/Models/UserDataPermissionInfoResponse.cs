using RALVAVEX.DTO.Models.Enums;
using System;

namespace RALVAVEX.DTO.Models
{
    /// <summary>
    /// PositionId and PositionCategory are long here but int in SystemUserInfo and
    /// DataPermissionUserResponse, so copying between them needs a conversion. GroupId and DeptId
    /// are not nullable, so a missing value reads as 0.
    /// </summary>
    public class UserDataPermissionInfoResponse
    {

        /// <summary>
        /// 关联企业ID
        /// </summary>
        public long BusinessId { get; set; }

        /// <summary>
        /// 用户Uid
        /// </summary>
        public long Uid { get; set; }

        public string UserNameCn { get; set; }

        public string UserNameEn { get; set; }
        /// <summary>
        /// 分组Id
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 部门Id
        /// </summary>
        public long DeptId { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string DeptName { get; set; }

        /// <summary>
        /// 企业Id
        /// </summary>
        public long CompanyId { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 职位Id
        /// </summary>
        public long PositionId { get; set; }
        /// <summary>
        /// 职位类别
        /// </summary>
        public long PositionCategory { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
