/*
 * Helpers for tabular and keyed data: ToDataTable turns a typed sequence into a DataTable by
 * reflection, and the lookup helpers read dictionaries and lookups without throwing on a missing
 * key.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace WinPos.Extensions
{
    public static class DataTableExtension
    {
        public static DataTable ToDataTable<T>(this IEnumerable<T> items)
        {
            var tb = new DataTable(typeof(T).Name);

            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in props)
            {
                // Nullable property types are unwrapped because DataTable columns cannot use
                // Nullable<T>, e.g. an int? property gives an int column.
                tb.Columns.Add(prop.Name, System.Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }

            foreach (var item in items)
            {
                var values = new object[props.Length];
                for (var i = 0; i < props.Length; i++)
                {
                    // Values are filled in props order, which matches the column order added
                    // above.
                    values[i] = props[i].GetValue(item, null);
                }

                tb.Rows.Add(values);
            }

            return tb;
        }

        public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key)
        {
            TValue value;
            // A missing key gives default(TValue), e.g. 0 for int or null for a reference type,
            // instead of a KeyNotFoundException.
            if(dic.ContainsKey(key))
                dic.TryGetValue(key, out value);
            else
                value = default(TValue);
            return value;
        }

        public static IEnumerable<TValue> GetValues<TKey, TValue>(this ILookup<TKey, TValue> dics, TKey key)
        {
            // The ILookup indexer returns an empty sequence, not null, for an absent key.
            return dics[key];
        }
    }
}
