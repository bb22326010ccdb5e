/*
 * Login user kinds numbered from 1, so the default 0 matches none.
 */
namespace RALVAVEX.DTO.Models;

public enum LoginUserTypeEnum
{
    后台用户 = 1,
    前端用户 = 2,
    合伙人用户 = 3
}
