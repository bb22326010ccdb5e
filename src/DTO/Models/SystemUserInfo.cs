using RALVAVEX.DTO.Models.Enums;

namespace RALVAVEX.DTO.Models
{
    /// <summary>
    /// Staff user data. The organisation and company properties only read MainOrgInfo, so set
    /// MainOrgInfo to change them. When MainOrgInfo is null they give 0 or an empty string.
    /// </summary>
    public class SystemUserInfo
    {
        /// <summary>
        /// 账号所属组织机构的靠前部门所在的部门ID
        /// </summary>
        public long OrgId { get { return MainOrgInfo?.OrgId ?? 0L; } }

        /// <summary>
        /// 账号所属组织机构的靠前部门ID
        /// </summary>
        public long DepOrgId { get { return MainOrgInfo?.DepOrgId ?? 0L; } }


        /// <summary>
        /// 账号所属组织的企业所在的部门ID
        /// </summary>
        public long CompanyOrgId { get { return MainOrgInfo?.CompanyOrgId ?? 0L; } }

        /// <summary>
        /// 账号所属组织的企业公司所在的国家代码
        /// </summary>
        public string CountryCode { get { return MainOrgInfo?.CountryCode ?? ""; } }

        /// <summary>
        /// 账号所属组织的企业公司的企业简写
        /// </summary>
        public string CompanyCode { get { return MainOrgInfo?.CompanyCode ?? ""; } }

        /// <summary>
        /// 账号所属组织，所在的法人公司ID
        /// </summary>
        public long InstitutionCompanyId { get { return MainOrgInfo?.InstitutionCompanyId ?? 0L; } }
        /// <summary>
        /// 账号所属法人公司的订单前缀
        /// </summary>
        public string CompanyOrderprefix { get { return MainOrgInfo?.CompanyOrderprefix ?? ""; } }


        /// <summary>
        /// 账号所属组织机构靠前的包含的内的 部门或公司
        /// </summary>
        public AuthOrganize MainOrgInfo { get; set; }

        /// <summary>
        /// Position fields are stored directly and are not taken from MainOrgInfo.
        /// </summary>
        public int PositionId { get; set; }

        public string PositionName { get; set; }

        /// <summary>
        /// 职位分组
        /// </summary>
        public int PositionCategory { get; set; }

        /// <summary>
        /// 账号类型 1= 内部， 0 = 外部
        /// </summary>
        public AccountTypeEnum? AccountType { get; set; }
    }
}
