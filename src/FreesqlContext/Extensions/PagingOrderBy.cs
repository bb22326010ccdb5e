/*
 * Plain data holder pairing a field name with a boolean direction flag.
 */
namespace RALVAVEX.FreesqlContext.Extensions
{
public class PagingOrderBy
{
    public string OrderByField { get; set; }

    public bool IsAsc { get; set; }
}
}
