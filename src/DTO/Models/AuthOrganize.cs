/*
 * Carries one organization unit's ids, names, level, type and company fields. SystemUserInfo reads
 * these through MainOrgInfo to fill a back-office user's company id, company code, country,
 * legal-entity id, order prefix and area.
 */
using RALVAVEX.DTO.Models.Enums;
using System;

namespace RALVAVEX.DTO.Models
{
    public class AuthOrganize
    {
        public long OrgId { get; set; }

        /// <summary>
        /// SystemUserInfo.DepOrgId returns this value, or 0 when MainOrgInfo is null.
        /// </summary>
        public long DepOrgId { get; set; }

        public string NameCN { get; set; }

        public string NameEN { get; set; }

        public short Level { get; set; }

        public OrganizeTypeEnum Type { get; set; }
        /// <summary>
        /// 公司Id
        /// </summary>
        public long CompanyOrgId { get; set; }
        /// <summary>
        /// 公司编码
        /// </summary>
        public string CompanyCode { get; set; }

        /// <summary>
        /// 公司所属国家代码
        /// </summary>
        public string CountryCode { get; set; }
        /// <summary>
        /// 公司所属法人公司Id
        /// </summary>
        public long InstitutionCompanyId { get; set; }
        /// <summary>
        /// 公司订单前缀
        /// </summary>
        public string CompanyOrderprefix { get; set; }
        /// <summary>
        /// 部门靠前区域ID
        /// </summary>
        public int? AreaId { get; set; }
    }
}
