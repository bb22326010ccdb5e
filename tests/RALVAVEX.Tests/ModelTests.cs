/*
 * Checks that AuthUser reads its company, org and position values from AdminUser or ClientUser,
 * depending on UserType. When those objects are missing, it must give zero, empty or null instead.
 * The file also checks that rules added in BaseValidator's PostInitialize all run, and that
 * message models start with routing defaults and a send time.
 */
using FluentValidation;
using RALVAVEX.AMQP.Models;
using RALVAVEX.DTO.Models;
using RALVAVEX.DTO.Validators;
using System.ComponentModel;
using System.Reflection;
using Xunit;

namespace RALVAVEX.Tests;

public class ModelTests
{
    [Fact]
    public void AuthUser_StaffReadsAdminUserAndItsMainOrg()
    {
        // Both user objects are filled with different values, so each assert shows which object
        // was read.
        var user = new AuthUser
        {
            UserType = LoginUserTypeEnum.后台用户,
            AdminUser = new SystemUserInfo
            {
                PositionId = 7, PositionName = "经理", PositionCategory = 2, AccountType = AccountTypeEnum.部门主管,
                MainOrgInfo = new AuthOrganize
                {
                    OrgId = 11, DepOrgId = 12, CompanyOrgId = 13, InstitutionCompanyId = 14, AreaId = 15,
                    CountryCode = "CN", CompanyCode = "SZ", CompanyOrderprefix = "SZO"
                }
            },
            ClientUser = new ClientUserInfo { CompanyId = 99, CountryCode = "US", CompanyCode = "C", AccountType = AccountTypeEnum.机器人 }
        };

        // CompanyOrgId comes from MainOrgInfo.CompanyOrgId (13), while CompanyId comes from
        // InstitutionCompanyId (14), not from ClientUser's 99.
        Assert.Equal((13L, 14L, 15, 11L, 12L), (user.CompanyOrgId, user.CompanyId, user.AreaId, user.OrgId, user.DepOrgId));
        Assert.Equal(("CN", "SZ", "SZO"), (user.CompanyCountryCode, user.CompanyCode, user.CompanyOrderprefix));
        Assert.Equal((7, "经理", 2, AccountTypeEnum.部门主管), (user.PositionId, user.PositionName, user.PositionCategory, user.AccountType));
    }

    [Fact]
    public void AuthUser_ClientReadsClientUserWithoutAreaOrgPositionOrPrefix()
    {
        // AdminUser is set on purpose; none of its values may show up for a front-end user.
        var user = new AuthUser
        {
            UserType = LoginUserTypeEnum.前端用户,
            ClientUser = new ClientUserInfo { CompanyId = 21, CountryCode = "US", CompanyCode = "C1", CompanyOrderprefix = "P", AccountType = AccountTypeEnum.公司负责人 },
            AdminUser = new SystemUserInfo { PositionId = 7, MainOrgInfo = new AuthOrganize { OrgId = 11, AreaId = 15 } }
        };

        // Both company ids come from ClientUser.CompanyId, so each is 21.
        Assert.Equal((21L, 21L, AccountTypeEnum.公司负责人), (user.CompanyOrgId, user.CompanyId, user.AccountType));
        // The prefix is expected to be empty even though ClientUser sets "P".
        Assert.Equal(("US", "C1", ""), (user.CompanyCountryCode, user.CompanyCode, user.CompanyOrderprefix));
        Assert.Equal((null, 0L, 0L), (user.AreaId, user.OrgId, user.DepOrgId));
        Assert.Equal((0, "", 0), (user.PositionId, user.PositionName, user.PositionCategory));
    }

    [Fact]
    public void AuthUser_MissingUserObjectsGiveZeroOrEmpty()
    {
        // The test expects nothing to throw when the user objects are null.
        var client = new AuthUser { UserType = LoginUserTypeEnum.合伙人用户 };
        var staff = new AuthUser { UserType = LoginUserTypeEnum.后台用户 };
        var staffWithoutOrg = new AuthUser { UserType = LoginUserTypeEnum.后台用户, AdminUser = new SystemUserInfo() };

        Assert.Equal((0L, 0L, default(AccountTypeEnum), "", ""), (client.CompanyOrgId, client.CompanyId, client.AccountType, client.CompanyCountryCode, client.CompanyCode));
        Assert.Equal((0L, 0L, default(AccountTypeEnum), "", "", ""), (staff.CompanyOrgId, staff.CompanyId, staff.AccountType, staff.CompanyCountryCode, staff.CompanyCode, staff.CompanyOrderprefix));
        // AdminUser is present but MainOrgInfo is null; the org values still give 0, null and "".
        Assert.Equal((0L, 0L, null, ""), (staffWithoutOrg.OrgId, staffWithoutOrg.DepOrgId, staffWithoutOrg.AreaId, staffWithoutOrg.CompanyCode));
    }

    public class Parcel
    {
        public string Code { get; set; }
        public int Weight { get; set; }
    }

    class ParcelValidator : BaseValidator<Parcel>
    {
        /// <summary>
        /// The rules are added here rather than in a constructor, and the test below checks that
        /// they take effect.
        /// </summary>
        protected override void PostInitialize()
        {
            RuleFor(p => p.Code).NotEmpty();
            RuleFor(p => p.Weight).GreaterThan(0);
        }
    }

    [Fact]
    public void BaseValidator_RulesAddedInPostInitializeReportEachFailure()
    {
        var validator = new ParcelValidator();

        // Code is null and Weight is -1, so both rules fail. The test expects both errors, in the
        // order the rules were added.
        var result = validator.Validate(new Parcel { Weight = -1 });

        Assert.Equal(new[] { "Code", "Weight" }, result.Errors.Select(e => e.PropertyName));
        Assert.True(validator.Validate(new Parcel { Code = "A1", Weight = 3 }).IsValid);
    }

    [Fact]
    public void Messages_CarryRoutingDefaultsAndSendTime()
    {
        // before is taken before the models are built, so SendTime must fall between it and the
        // moment of the check, in local time.
        var before = DateTime.Now;
        var message = new MessageBaseModel();
        var request = new AMQPMessageBaseRequest<int> { Data = 3 };

        Assert.Equal((1, 1), (message.PrefetchCount, request.PrefetchCount));
        Assert.InRange(message.SendTime, before, DateTime.Now);
        Assert.InRange(request.SendTime, before, DateTime.Now);
        // The descriptions are RabbitMQ's exchange type names, in the order the enum declares
        // them.
        Assert.Equal(new[] { "direct", "fanout", "topic", "x-delayed-message" },
            Enum.GetNames<RALVAVEXExchangeType>().Select(n => typeof(RALVAVEXExchangeType).GetField(n).GetCustomAttribute<DescriptionAttribute>().Description));
    }
}
