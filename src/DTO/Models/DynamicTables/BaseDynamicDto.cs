namespace RALVAVEX.DTO.Models.DynamicTables
{
    /// <summary>
    /// 列表DTO对象-基类（动态）
    /// </summary>
    public class BaseDynamicDto
    {
    }
}
