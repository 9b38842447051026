using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

/// <summary>
/// 把表的行解析为数据对象
/// </summary>
public class ParseData {

    /// <summary>
    /// Reads num rows from line start. Each row's tab-separated columns fill a new object's public
    /// fields in the order they are declared: int, float, string or an enum's name.
    /// </summary>
    public static object[] ParseObjects(Type type, string[] lines, int start, int num) {
        FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken).ToArray();
        object[] objects = new object[num];
        for (int i = 0; i < num; i++) {
            string[] columns = lines[start + i].Split('\t');
            if (columns.Length < fields.Length)
                throw new FormatException("line " + (start + i + 1) + " has " + columns.Length + " columns, " + fields.Length + " expected");
            object obj = Activator.CreateInstance(type);
            for (int j = 0; j < fields.Length; j++) {
                fields[j].SetValue(obj, ParseValue(fields[j].FieldType, columns[j].Trim()));
            }
            objects[i] = obj;
        }
        return objects;
    }

    private static object ParseValue(Type fieldType, string column) {
        if (fieldType == typeof(int))
            return int.Parse(column, CultureInfo.InvariantCulture);
        if (fieldType == typeof(float))
            return float.Parse(column, CultureInfo.InvariantCulture);
        if (fieldType.IsEnum)
            return Enum.Parse(fieldType, column);
        return column;
    }
}
