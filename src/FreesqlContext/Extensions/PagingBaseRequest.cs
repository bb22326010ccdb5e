/*
 * Paging request holding page index, page size and a list of sort fields, whose names can be
 * rewritten to query field names. SetSortFieldMapping upper-cases each sort's Field, compares it
 * with the names of properties tagged SortFieldMappingAttribute, and replaces it with the mapped
 * name. The Type overload builds that map by reflection and caches it per type name in a static
 * dictionary shared by all requests. The Expression overload reads a member-init projection and
 * derives names from the lambda's parameter and member. Call it after the sorts are filled,
 * because an empty or null list makes both overloads return at once.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace RALVAVEX.FreesqlContext.Extensions
{
    /// <summary>
    /// 分页基本请求
    /// </summary>
    public class PagingBaseRequest
    {
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 是否使用属性排序
        /// </summary>
        public bool UsePropertySort { get; set; } = true;

        /// <summary>
        /// 每页的大小
        /// </summary>
        public int PageSize { get; set; } = 20;

        /// <summary>
        /// 排序列表
        /// </summary>
        public List<PagingSort> Sorts { get; set; } = new List<PagingSort>();

        /// <summary>
        /// Keyed by Type.FullName. Each value maps an upper-cased property name to its sort field
        /// and is never refreshed once stored.
        /// </summary>
        static ConcurrentDictionary<string, Dictionary<string, string>> sortMappingDic = new ConcurrentDictionary<string, Dictionary<string,  string>>();

        /// <summary>
        /// Appends, so repeated calls for one field add duplicate entries; a null Sorts is replaced
        /// first.
        /// </summary>
        public void SetSort(string field, string order)
        {
            if (Sorts == null)
            {
                Sorts = new List<PagingSort>();
            }

            Sorts.Add(new PagingSort() { Field = field, Order = order });
        }

        public void SetSortFieldMapping(Expression exp)
        {
            if (Sorts == null || !Sorts.Any())
            {
                return;
            }
            // Anything but a MemberInitExpression, such as a plain parameter or new T(), falls
            // back to the cached reflection map of the expression's type.
            if (exp is not MemberInitExpression)
            {
                SetSortFieldMapping(exp.Type);
                return;
            }
            else
            {
                var mapping = new Dictionary<string, string>();
                var bindingList = ((MemberInitExpression)exp).Bindings;
                if (bindingList != null)
                {
                    foreach (var binding in bindingList)
                    {
                        //强制对象转换成MemberAssignment类型
                        if (binding is MemberAssignment)
                        {
                            //获取Expression表达式
                            var bindingExp = ((MemberAssignment)binding).Expression;
                            //判断是否为MemberExpression
                            if (bindingExp is MemberExpression)
                            {
                                MemberExpression memExp = (MemberExpression)bindingExp;
                                //判断是否为属性
                                if (memExp != null && memExp.Expression is ParameterExpression)
                                {
                                    // For example, with a => new Dto { Name = a.UserName }, key
                                    // "NAME" maps to "a.UserName". Bindings to nested members or
                                    // computed values are skipped.
                                    string memExpName = ((ParameterExpression)memExp.Expression).Name + "." + memExp.Member.Name;
                                    // Two members whose names differ only by case would share one
                                    // key, and Add would throw.
                                    mapping.Add(binding.Member.Name.ToUpper(), memExpName);
                                }
                            }
                        }
                    }
                }
                PropertyInfo[] myPropertyInfo = exp.Type.GetProperties();
                foreach (PropertyInfo pType in myPropertyInfo)
                {
                    var attr = (SortFieldMappingAttribute)pType.GetCustomAttributes(typeof(SortFieldMappingAttribute), false).SingleOrDefault();
                    if (attr != null)
                    {
                        string pName = pType.Name.ToUpper();
                        var mappingField = attr.MappingName;
                        // An explicit MappingName wins. Only an empty one falls back to the
                        // projected member path, and a property with neither is skipped.
                        if (string.IsNullOrEmpty(mappingField) && mapping.ContainsKey(pName))
                        {
                            mappingField = mapping[pName];
                        }
                        if (string.IsNullOrEmpty(mappingField))
                        {
                            continue;
                        }
                        // Only the first sort with a matching name is rewritten; later duplicates
                        // keep the property name.
                        var sort = Sorts.Where(r => r.Field?.ToUpper() == pName).FirstOrDefault();
                        if (sort != null)
                        {
                            sort.Field = mappingField;
                        }
                    }
                }
            }
        }

        public void SetSortFieldMapping(Type type)
        {
            if (Sorts == null || !Sorts.Any())
            {
                return;
            }
            // Unlike the Expression overload, an attribute with no MappingName maps to the
            // property's own name. For example, a sort Field of "name" on a tagged Name property
            // just becomes "Name".
            string key = type.FullName;
            Dictionary<string, string> mapping = new Dictionary<string, string>();
            // The ContainsKey check and the later TryAdd are separate steps, so two threads may
            // both build the map. TryAdd keeps one copy, and each thread still applies the map it
            // built.
            if (sortMappingDic.ContainsKey(key))
            {
                mapping = sortMappingDic[key];
            }
            else
            {
                //反射属性
                PropertyInfo[] myPropertyInfo = type.GetProperties();
                foreach (PropertyInfo pType in myPropertyInfo)
                {
                    //检查是否标志为MappingField
                    var attr = (SortFieldMappingAttribute)pType.GetCustomAttributes(typeof(SortFieldMappingAttribute), false).SingleOrDefault();
                    if (attr != null)
                    {
                        var mappingField = attr.MappingName;
                        if (string.IsNullOrEmpty(mappingField))
                        {
                            //未设置映射字段，使用对象字段名
                            mappingField = pType.Name;
                        }
                        string pName = pType.Name.ToUpper();
                        // Add throws if two tagged properties differ only by case, such as Name
                        // and NAME.
                        mapping.Add(pName, mappingField);
                    }
                }
            }
            if(!sortMappingDic.ContainsKey(key))
            {
                sortMappingDic.TryAdd(key, mapping);
            }
            foreach (var item in mapping)
            {
                string pName = item.Key;
                string mappingField = item.Value;
                var sort = Sorts.Where(r => r.Field?.ToUpper() == pName).FirstOrDefault();
                if (sort != null)
                {
                    sort.Field = mappingField;
                }
            }
        }
    }

    /// <summary>
    /// SetSortFieldMapping rewrites Field in place, so a request reused after mapping already holds
    /// the mapped names.
    /// </summary>
    public class PagingSort
    {
        /// <summary>
        /// 排序的属性值名称
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// 排序方向
        /// </summary>
        public string Order { get; set; }

        /// <summary>
        /// 是否升序
        /// </summary>
        /// <returns></returns>
        public bool IsAsc()
        {
            // Only "asc", in any case, is ascending; every other value, and none, sorts descending.
            return "asc".Equals(Order, StringComparison.OrdinalIgnoreCase);
        }
    }
}
