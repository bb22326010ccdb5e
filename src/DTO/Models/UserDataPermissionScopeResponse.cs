/*
 * One user's scope for a permission code; AuthUser keeps a list of these. Both level fields are
 * nullable, so either may be absent.
 */
using RALVAVEX.DTO.Models.Enums;

namespace RALVAVEX.DTO.Models
{
    public class UserDataPermissionScopeResponse
    {

        /// <summary>
        /// 用户Uid
        /// </summary>
        public long Uid { get; set; }

        public string Code { get; set; }

        public DataPermissionLevelEnum? PermissionLevel { get; set; }

        public string CustomIds { get; set; }

        public DataPermissionLevelEnum? CustomPermissionType { get; set; }
    }
}
