namespace RALVAVEX.DTO.Models.DynamicTables
{
    /// <summary>
    /// 字典表 业务服务表
    /// </summary>
    public class DictDataServiceModel
    {
        /// <summary>
        /// 字典标签（名称）
        /// </summary>
        public string DictLabel { get; set; }

        /// <summary>
        /// 字典值
        /// </summary>
        public object DictValue { get; set; }
    }
}
