/*
 * Client account record that AuthUser reads whenever UserType is not 后台用户. It supplies the company
 * id, country code, company code and a nullable account type.
 */
using RALVAVEX.DTO.Models.Enums;

namespace RALVAVEX.DTO.Models
{
    public class ClientUserInfo
    {
        /// <summary>
        /// 企业Id
        /// </summary>
        public long CompanyId { get; set; }

        public string CountryCode { get; set; }

        public string CompanyCode { get; set; }

        public string CompanyOrderprefix { get; set; }

        public long BusinessUid { get; set; }
        /// <summary>
        /// 账号类型 1= 内部， 0 = 外部
        /// </summary>
        public AccountTypeEnum? AccountType { get; set; }
        /// <summary>
        /// 是否是组织的管理员
        /// </summary>
        public bool? IsLeader { get; set; }

        /// <summary>
        /// Nullable, so null means no partner type was given.
        /// </summary>
        public PartnerTypeEnum? Partnertype { get; set; }
    }
}
