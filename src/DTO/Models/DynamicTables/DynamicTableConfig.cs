/*
 * Describes a dynamic list: the allowed and default filter, visible and sort fields, plus a
 * per-field lookup table. It also holds the request-side filter and sort records. FieldFilter
 * values pass through ObjectToInferredTypeConverter, which turns JSON scalars and arrays into
 * plain CLR values and writes them back. DtoType, DefaultVisibleFields and DefaultSorts carry
 * Newtonsoft's JsonIgnore, so Newtonsoft serialization skips them in both directions.
 */
using Newtonsoft.Json;
using RALVAVEX.DTO.Models.Enums;
using RALVAVEX.FreesqlContext.Extensions;
using System;
using System.Collections.Generic;

namespace RALVAVEX.DTO.Models.DynamicTables
{
    /// <summary>
    /// 动态表配置
    /// </summary>
    public class DynamicTableConfig
    {
        /// <summary>
        /// 动态列表类型
        /// </summary>
        [JsonIgnore]
        public Type DtoType { get; set; }

        /// <summary>
        /// 表展示名称（系统唯一）-模块+列表名字
        /// </summary>
        public string DisplayName { get; set; } = "ALL";

        /// <summary>
        /// 可用过滤字段清单
        /// 系统控制无权看到
        /// </summary>
        public List<string> SysFilterFields { get; set; } = new();

        /// <summary>
        /// 可用显示字段清单
        /// 系统控制无权看到
        /// </summary>
        public List<string> SysVisibleFields { get; set; } = new();

        /// <summary>
        ///  页面固定右边查询筛选字段
        /// SysFilterFields ∩ PageDefaultFilterFields = 查询过滤栏位区域
        /// </summary>
        public List<FieldGroupFilter> PageDefaultFilterFields { get; set; } = new();

        /// <summary>
        /// 可用排序字段
        /// 系统控制无权看到
        /// </summary>
        public List<string> SysSortFields { get; set; } = new();

        /// <summary>
        /// 默认可用显示字段
        /// SysVisibleFields ∩ DefaultVisibleFields = 实际返回可查看的字段列表
        /// </summary>
        [JsonIgnore]
        public List<FieldDisplayConfig> DefaultVisibleFields { get; set; } = new();

        /// <summary>
        /// 显示排序字段
        /// </summary>
        [JsonIgnore]
        public List<SortCondition> DefaultSorts { get; set; } = new();



        /// <summary>
        /// 字段配置
        /// </summary>
        public Dictionary<string, TableFieldInfo> FieldDict { get; set; } = new();
        /// <summary>
        /// 获取字段配置
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public TableFieldInfo GetFieldInfo(string fieldName)
        {
            // An unknown name returns null instead of throwing KeyNotFoundException, but a null
            // fieldName makes ContainsKey throw ArgumentNullException. Matching uses the
            // dictionary's comparer, which is case-sensitive for the default new() instance.
            if (!FieldDict.ContainsKey(fieldName))
            {
                return null;
            }
            // Together with the ContainsKey check, this acts like TryGetValue with null as the
            // miss result.
            return FieldDict[fieldName];
        }
    }

    /// <summary>
    /// 单个过滤条件
    /// </summary>
    public class FieldFilter
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 过滤类型
        /// </summary>
        public FilterType FilterType { get; set; }

        /// <summary>
        /// DisplayValue, Value and SecondValue share one converter. Each arrives as an int, long,
        /// double, string, bool, null or object[], never as a JToken.
        /// </summary>
        [JsonConverter(typeof(ObjectToInferredTypeConverter))]
        public object DisplayValue { get; set; }
        /// <summary>
        /// 过滤值
        /// </summary>
        [JsonConverter(typeof(ObjectToInferredTypeConverter))]
        public object Value { get; set; }
        /// <summary>
        /// 过滤值2 范围过滤
        /// </summary>
        [JsonConverter(typeof(ObjectToInferredTypeConverter))]
        public object SecondValue { get; set; }

        /// <summary>
        /// 操作符
        /// </summary>
        public FilterOperator Operator { get; set; }
    }

    /// <summary>
    /// 动态类型转换器
    /// </summary>
    public class ObjectToInferredTypeConverter : JsonConverter
    {
        /// <summary>
        /// When the converter is registered with a serializer, only members typed object qualify.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(object);
        }
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loads the whole token first so its type can be inspected, which consumes the value
            // from the reader.
            var token = Newtonsoft.Json.Linq.JToken.Load(reader);

            switch (token.Type)
            {
                case Newtonsoft.Json.Linq.JTokenType.Integer:
                    // Integers that fit in Int32 become int, so 42 gives int 42. For 3000000000
                    // the int conversion overflows and throws, and the catch retries it as long. A
                    // value beyond Int64 still throws, from the long conversion.
                    try
                    {
                        return token.ToObject<int>();
                    }
                    catch
                    {
                        return token.ToObject<long>();
                    }
                // Any number with a fraction or exponent comes back as double, so 1.0 stays a
                // double, not an int.
                case Newtonsoft.Json.Linq.JTokenType.Float:
                    return token.ToObject<double>();
                case Newtonsoft.Json.Linq.JTokenType.String:
                    return token.ToObject<string>();
                case Newtonsoft.Json.Linq.JTokenType.Boolean:
                    return token.ToObject<bool>();
                case Newtonsoft.Json.Linq.JTokenType.Null:
                    return null;
                case Newtonsoft.Json.Linq.JTokenType.Array:
                    // Each element goes through a recursive call, so nested arrays become nested
                    // object[]. An array holding a JSON object throws from the default case.
                    var list = new List<object>();
                    foreach (var item in token.Children())
                    {
                        list.Add(ReadJson(item.CreateReader(), objectType, null, serializer));
                    }
                    // Returns an array, not the list, so callers see object[] for every JSON
                    // array, including an empty one.
                    return list.ToArray();
                // A date string that the reader parsed as a date stays a string, in ISO 8601 form.
                case Newtonsoft.Json.Linq.JTokenType.Date:
                    return token.ToString(Formatting.None).Trim('"');
                // Objects and any other token type throw JsonSerializationException.
                default:
                    throw new JsonSerializationException($"Unsupported JSON token type: {token.Type}");
            }
        }

        /// <summary>
        /// Writes back only null, int, long, double, bool, string and arrays. Any other runtime
        /// type, such as decimal, DateTime or a List, throws.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            switch (value)
            {
                case null:
                    Newtonsoft.Json.Linq.JToken.FromObject(null).WriteTo(writer);
                    break;
                case int i:
                    Newtonsoft.Json.Linq.JToken.FromObject(i).WriteTo(writer);
                    break;
                case long l:
                    Newtonsoft.Json.Linq.JToken.FromObject(l).WriteTo(writer);
                    break;
                case double d:
                    Newtonsoft.Json.Linq.JToken.FromObject(d).WriteTo(writer);
                    break;
                case bool b:
                    Newtonsoft.Json.Linq.JToken.FromObject(b).WriteTo(writer);
                    break;
                case string str:
                    Newtonsoft.Json.Linq.JToken.FromObject(str).WriteTo(writer);
                    break;
                case Array arr:
                    // JArray.FromObject converts the elements, not this converter, so nested
                    // values follow normal serialization.
                    Newtonsoft.Json.Linq.JArray.FromObject(arr).WriteTo(writer);
                    break;
                default:
                    throw new JsonSerializationException($"Unsupported type for serialization: {value.GetType()}");
            }
        }
    }

    /// <summary>
    /// 单个字段显示配置
    /// </summary>
    public class FieldDisplayConfig
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool IsVisible { get; set; } = true;
        /// <summary>
        /// 固定列
        /// </summary>
        public FixedType Fixed { get; set; }

        /// <summary>
        /// 列宽度
        /// </summary>
        public int Width { get; set; } = 100;

        /// <summary>
        /// 区域类型
        /// </summary>
        public FilterType FilterType { get; set; }

        /// <summary>
        /// 日期格式化格式
        /// </summary>
        public string Format { get; set; }
    }

    /// <summary>
    /// 字段分组筛选配置（这个配置是只用于默认界面的字段）
    /// </summary>
    public class FieldGroupFilter
    {
        /// <summary>
        /// 下拉绑定展示字段
        /// </summary>
        public string SelectField { get; set; }

        /// <summary>
        /// 下拉绑定值默认值
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// 默认操作符
        /// </summary>
        public FilterOperator DefaultOpertor { get; set; } = FilterOperator.包含;

        /// <summary>
        /// 子栏位
        /// </summary>
        public List<FieldDisplayConfig> ChildrenFields { get; set; } = new List<FieldDisplayConfig>();
    }

    /// <summary>
    /// 排序条件
    /// </summary>
    public class SortCondition
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 排序方向
        /// </summary>
        public SortDirection Direction { get; set; } = SortDirection.升序;

        /// <summary>
        /// 排序优先级（值越小优先级越高）
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SortCondition()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldName">字段名称</param>
        /// <param name="priority">优先级</param>
        /// <param name="direction">排序方向</param>
        public SortCondition(string fieldName, int priority = 0, SortDirection direction = SortDirection.降序)
        {
            // This overload defaults to descending, while the parameterless constructor keeps the
            // property default of ascending. For example, new SortCondition("Name") sorts Name
            // descending with priority 0.
            FieldName = fieldName;
            Priority = priority;
            Direction = direction;
        }
    }
}
