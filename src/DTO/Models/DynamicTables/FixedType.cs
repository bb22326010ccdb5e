namespace RALVAVEX.DTO.Models.DynamicTables;

/// <summary>
/// 自动锁定
/// </summary>
public enum FixedType
{
    /// <summary>
    /// This is the default of 0, so a column is unpinned unless set otherwise.
    /// </summary>
    无 = 0,
    左固定 = 1,
    右固定 = 2,
}
