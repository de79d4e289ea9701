// Stand-in for FastReport.Data (FastReport data dictionary): data sources and columns of a report.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace FastReport.Data
{
    /// <summary>A named dictionary element with an alias and an on/off switch.</summary>
    public class DataComponentBase : Base
    {
        private string alias;

        public string Alias
        {
            get { return string.IsNullOrEmpty(alias) ? Name : alias; }
            set { alias = value; }
        }

        public bool Enabled { get; set; } = true;

        public Type DataType { get; set; }
    }

    /// <summary>A column of a data source; business-object columns may hold nested columns.</summary>
    public class Column : DataComponentBase
    {
        public List<Column> Columns { get; } = new List<Column>();

        /// <summary>Reads the column value from a row (DataRow or business object).</summary>
        internal object GetValue(object row)
        {
            if (row is DataRow dataRow)
                return dataRow.Table.Columns.Contains(Name) ? dataRow[Name] : null;
            if (row == null)
                return null;
            PropertyInfo property = row.GetType().GetProperty(Name);
            return property?.GetValue(row, null);
        }

        internal static List<Column> FromType(Type type, int depth)
        {
            var columns = new List<Column>();
            if (type == null || depth > 2)
                return columns;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                var column = new Column { Name = property.Name, DataType = property.PropertyType };
                if (IsComplex(property.PropertyType))
                    column.Columns.AddRange(FromType(property.PropertyType, depth + 1));
                columns.Add(column);
            }
            return columns;
        }

        private static bool IsComplex(Type type)
        {
            return type.IsClass && type != typeof(string) && !typeof(IEnumerable).IsAssignableFrom(type);
        }
    }

    /// <summary>A data source of the report dictionary: its columns and the rows registered for it.</summary>
    public class DataSourceBase : DataComponentBase
    {
        public List<Column> Columns { get; } = new List<Column>();

        /// <summary>Registered data (DataTable or IEnumerable), null for a source only described by the template.</summary>
        internal object Reference { get; set; }

        internal IEnumerable<object> Rows
        {
            get
            {
                if (Reference is DataTable table)
                    return table.Rows.Cast<object>();
                if (Reference is IEnumerable enumerable)
                    return enumerable.Cast<object>();
                return Enumerable.Empty<object>();
            }
        }

        internal static DataSourceBase FromTable(DataTable table, string name)
        {
            var source = new DataSourceBase { Name = name, DataType = typeof(DataTable), Reference = table };
            foreach (DataColumn dataColumn in table.Columns)
                source.Columns.Add(new Column { Name = dataColumn.ColumnName, DataType = dataColumn.DataType });
            return source;
        }

        internal static DataSourceBase FromEnumerable(IEnumerable data, string name)
        {
            var source = new DataSourceBase { Name = name, DataType = data.GetType(), Reference = data };
            source.Columns.AddRange(Column.FromType(ElementType(data), 0));
            return source;
        }

        private static Type ElementType(IEnumerable data)
        {
            Type type = data.GetType();
            if (type.IsArray)
                return type.GetElementType();
            Type enumerable = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            // A list of object is described by its first item, as the engine's binding does.
            if (enumerable != null && enumerable.GetGenericArguments()[0] != typeof(object))
                return enumerable.GetGenericArguments()[0];
            return data.Cast<object>().FirstOrDefault(x => x != null)?.GetType();
        }
    }
}
