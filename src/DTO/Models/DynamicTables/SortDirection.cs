namespace RALVAVEX.DTO.Models.DynamicTables;

/// <summary>
/// 排序
/// </summary>
public enum SortDirection
{
    /// <summary>
    /// These values start at 1, so a default of 0 is neither ascending nor descending.
    /// </summary>
    升序 = 1,
    降序 = 2
}
