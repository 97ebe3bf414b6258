using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace LS.DAL
{
    /// <summary>Fills model objects from result rows: each settable property takes the column of its name (any letter
    /// case); NULL and columns that the row lacks leave the property as it is.</summary>
    public static class RowMapper
    {
        public static T Map<T>(DataRow row) where T : new()
        {
            var item = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                if (!property.CanWrite || !row.Table.Columns.Contains(property.Name) || row[property.Name] == DBNull.Value) continue;
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(item, Convert.ChangeType(row[property.Name], type, CultureInfo.InvariantCulture));
            }
            return item;
        }

        public static List<T> MapAll<T>(DataTable table) where T : new()
        {
            var items = new List<T>();
            foreach (DataRow row in table.Rows) items.Add(Map<T>(row));
            return items;
        }
    }
}
