/*
 * Base carrying the current user and creator ids; both are JsonIgnore, so System.Text.Json skips
 * them when reading or writing.
 */
using System.Text.Json.Serialization;

namespace RALVAVEX.FreesqlContext.Extensions
{
    public class DataPermissionBase
    {
        /// <summary>
        /// 当前用户ID
        /// 由框架层自动设置，业务无需处理
        /// </summary>
        [JsonIgnore]
        public long CurrentUserId { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        [JsonIgnore]
        public long CreatedBy { get; set; }
    }
}
