/*
 * Contract for mapper profiles that expose an integer Order used to sequence their registration.
 */
namespace RALVAVEX.DTO.Mapper;

public interface IOrderedMapperProfile
{
    int Order { get; } // 数字越小越先注册
}
