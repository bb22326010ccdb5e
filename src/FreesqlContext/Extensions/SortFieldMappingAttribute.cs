using System;

namespace RALVAVEX.FreesqlContext.Extensions
{
    /// <summary>
    /// 排序字段映射关系
    /// </summary>
    public class SortFieldMappingAttribute : Attribute
    {
        /// <summary>
        /// 映射字段
        /// </summary>
        public string MappingName { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mappingName">映射字段</param>
        public SortFieldMappingAttribute(string mappingName = "")
        {
            // An empty or missing name means no explicit column. [SortFieldMapping] without
            // arguments binds to the parameterless constructor, which leaves MappingName null.
            MappingName = mappingName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SortFieldMappingAttribute()
        {
        }
    }
}
