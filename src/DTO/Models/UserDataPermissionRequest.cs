/*
 * Request pairing a user id, Auid, with a single permission code string.
 */
using RALVAVEX.DTO.Models.Enums;

namespace RALVAVEX.DTO.Models
{
    /// <summary>
    /// 用户的数据权限表
    /// </summary>
    public class UserDataPermissionRequest
    {
        public long Auid { get; set; }


        public string PermissionCode { get; set; }
    }
}
