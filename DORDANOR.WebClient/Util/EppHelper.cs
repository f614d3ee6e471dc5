/*
 * Both extension methods read T's public instance properties in the same order. Calling
 * PrintHeaders<T> and then PrintData<T> with the same T on a worksheet's cells therefore puts each
 * value under its own header. Headers go in row 1 and records start in row 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using OfficeOpenXml;

namespace DORDANOR.WebClient.Util
{
    /// <summary>
    /// Writes view models to a worksheet: a header row of display names, then one row per record
    /// with its public properties in declaration order.
    /// </summary>
    public static class EppHelper
    {
        private static PropertyInfo[] getProperties<T>()
        {
            // GetProperties guarantees no order; sorting by metadata token follows declaration
            // order within a type, which keeps both methods' columns aligned.
            return typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.MetadataToken).ToArray();
        }

        public static void PrintHeaders<T>(this ExcelRange cells)
        {
            var properties = getProperties<T>();
            for (int i = 0; i < properties.Length; i++)
            {
                var displayName = properties[i].GetCustomAttribute<DisplayNameAttribute>();
                cells[1, i + 1].Value = displayName == null ? properties[i].Name : displayName.DisplayName;
            }
        }

        public static void PrintData<T>(this ExcelRange cells, IEnumerable<T> rows)
        {
            var properties = getProperties<T>();
            // Starts below the header row that PrintHeaders writes.
            int row = 2;
            foreach (var record in rows)
            {
                for (int i = 0; i < properties.Length; i++)
                {
                    object value = properties[i].GetValue(record, null);
                    var format = properties[i].GetCustomAttribute<DisplayFormatAttribute>();
                    // A value with a DisplayFormat is written as formatted text, so a CreatedDate
                    // under "{0:dd-MMM-yyyy HH:mm:ss}" becomes a string, not a date cell. Null
                    // values skip formatting and leave the cell empty.
                    if (value != null && format != null && format.DataFormatString != null)
                        value = string.Format(format.DataFormatString, value);
                    cells[row, i + 1].Value = value;
                }
                row++;
            }
        }
    }
}
