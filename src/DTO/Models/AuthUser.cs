/*
 * Holds the logged-in account and works out its company, organization, position and account-type
 * values from one of two nested records, chosen by UserType. When UserType is 后台用户, every derived
 * getter reads AdminUser, which in turn reads its MainOrgInfo. Otherwise the getters with a client
 * counterpart read ClientUser, and the rest return fixed fallbacks. A missing nested record never
 * throws: numbers fall back to 0, most strings to an empty string, enums to their default and
 * AreaId to null. The data-permission lists are set from outside, and only DataPermissionScopeList
 * starts non-null.
 */
using RALVAVEX.DTO.Models.Enums;
using RALVAVEX.FreesqlContext.Extensions;
using System.Collections.Generic;

namespace RALVAVEX.DTO.Models
{
    /// <summary>
    /// 授权登录信息
    /// </summary>
    public class AuthUser
    {
        public long UserId { get; set; }
 
        public string UserName { get; set; }
 
        public string Email { get; set; }
 
        public LoginUserTypeEnum UserType { get; set; }
        /// <summary>
        /// 账号所属公司的ID
        /// </summary>
        public long CompanyOrgId
        {
            get
            {
                // Every UserType value other than 后台用户 takes the client branch, here and in each
                // getter below.
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    return AdminUser?.CompanyOrgId ?? 0;
                }
                else
                {
                    // A client gets ClientUser.CompanyId from both CompanyOrgId and CompanyId. An
                    // admin gets MainOrgInfo.CompanyOrgId here and InstitutionCompanyId from
                    // CompanyId.
                    return ClientUser?.CompanyId ?? 0;
                }
            }
        }
        /// <summary>
        /// 账号类型 1= 内部， 0 = 外部
        /// </summary>
        public AccountTypeEnum AccountType
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    // Both nested records hold a nullable AccountType. A null value or a missing
                    // record yields default(AccountTypeEnum), so callers cannot tell an unset type
                    // from the enum's zero member.
                    return AdminUser?.AccountType ?? default(AccountTypeEnum);
                }
                else
                {
                    return ClientUser?.AccountType ?? default(AccountTypeEnum);
                }
            }
        }
        /// <summary>
        /// 账号所属法人公司的ID
        /// </summary>
        public long CompanyId
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    return AdminUser?.InstitutionCompanyId ?? 0;
                }
                else
                {
                    return ClientUser?.CompanyId ?? 0;
                }
            }
        }
        /// <summary>
        /// 账号所属组织机构的靠前部门所在的区域ID
        /// </summary>
        public int? AreaId
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    // Null when AdminUser, MainOrgInfo or the area itself is missing; clients
                    // always get null.
                    return AdminUser?.MainOrgInfo?.AreaId;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 账号所属组织机构靠前的部门或公司id
        /// </summary>
        public long OrgId
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    // OrgId and DepOrgId come from MainOrgInfo through SystemUserInfo, so an admin
                    // with no MainOrgInfo gets 0, the same as any client.
                    return AdminUser?.OrgId ?? 0;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 账号所属组织机构靠前的部门ID
        /// </summary>
        public long DepOrgId
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    return AdminUser?.DepOrgId ?? 0;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 账号所属公司公司的ID
        /// </summary>
        public string CompanyCountryCode
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    // On either path, the country code and company code fall back to an empty
                    // string when the nested record is absent.
                    return AdminUser?.CountryCode ?? "";
                }
                else
                {
                    return ClientUser?.CountryCode ?? "";
                }
            }
        }
        /// <summary>
        /// 账号所属账户简写
        /// </summary>
        public string CompanyCode
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    return AdminUser?.CompanyCode ?? "";
                }
                else
                {
                    return ClientUser?.CompanyCode ?? "";
                }
            }
        }
        /// <summary>
        /// 账号所属公司的订单前缀
        /// </summary>
        public string CompanyOrderprefix
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    return AdminUser?.CompanyOrderprefix ?? "";
                }
                else
                {
                    // Clients always get an empty prefix here; only the admin path reads a value.
                    return "";
                }
            }
        }

        /// <summary>
        /// 职位Id
        /// </summary>
        public int PositionId
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    return AdminUser?.PositionId ?? 0;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        ///职位名称
        /// </summary>
        public string PositionName
        {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    // This getter has no ?? fallback, unlike the other string getters. An admin
                    // with no AdminUser or no PositionName gets null, while a client gets
                    // string.Empty.
                    return AdminUser?.PositionName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// 职位分组
        /// </summary>
        public int PositionCategory {
            get
            {
                if (UserType == LoginUserTypeEnum.后台用户)
                {
                    // PositionId and PositionCategory come only from the admin record; clients get
                    // 0.
                    return AdminUser?.PositionCategory ?? 0;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 后台用户信息
        /// </summary>
        public SystemUserInfo AdminUser { get; set; }
        /// <summary>
        /// 客户用户信息
        /// </summary>
        public ClientUserInfo ClientUser { get; set; }


        /// <summary>
        /// 数据权限用户信息
        /// </summary>
        public DataPermissionUserResponse DataPermissionUser { get; set; }



        /// <summary>
        /// 数据权限企业范围
        /// </summary>
        public List<long> DataPermissionCompanyIds { get; set; }


        /// <summary>
        /// 数据权限企业范围
        /// </summary>
        public List<long> CustomerPermissionCompanyIds { get; set; }

        /// <summary>
        /// 数据权限企业范围
        /// </summary>
        public List<long> SupplierPermissionCompanyIds { get; set; }

        /// <summary>
        /// 权限信息
        /// </summary>
        public List<UserDataPermissionScopeResponse> DataPermissionScopeList { get; set; } = new();
    }
}
