using RALVAVEX.DTO.Models.Enums;
using RALVAVEX.FreesqlContext.Extensions;
using System.Collections.Generic;

namespace RALVAVEX.DTO.Models.DynamicTables
{
    /// <summary>
    /// 列表DTO对象-子表sql查询sub（动态）
    /// </summary>
    public class BaseSubQueryDto
    {
    }

    /// <summary>
    /// 从SUB查询返回的结果
    /// </summary>
    public class SubQueryResponse
    {
        /// <summary>
        /// 业务ID列表
        /// </summary>
        public List<long> BusinessIds { get; set; } = new();

        /// <summary>
        /// 是否走了筛选条件
        /// </summary>
        public bool HasSubFilter { get; set; }
    }
}
