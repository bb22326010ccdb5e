using RALVAVEX.FreesqlContext.Extensions;

namespace RALVAVEX.DTO.Models.DynamicTables
{
    /// <summary>
    /// 动态请求参数
    /// </summary>
    public class DynamicQueryRequest : PagingBaseRequest
    {
        /// <summary>
        /// 过滤条件
        /// </summary>
        public List<FieldFilter> Filters { get; set; } = new List<FieldFilter>();

        /// <summary>
        /// 排序
        /// </summary>
        public List<SortCondition> DynamicSorts { get; set; } = new();

        /// <summary>
        /// 列表编码
        /// </summary>
        public string DynamicCode { get; set; }

        /// <summary>
        /// 出文件界面 URL
        /// </summary>
        public string RouterName { get; set; }

        /// <summary>
        /// 是否启用分组
        /// </summary>
        public bool EnableGrouping { get; set; }

        /// <summary>
        /// 分组字段
        /// </summary>
        public string GroupByField { get; set; }

        /// <summary>
        /// 是否debugger 调试输出日志
        /// </summary>
        public bool IsDebugger { get; set; }
    }
}
