/*
 * Tells whether a DataColumn holds numbers by switching on its data type's TypeCode, counting the
 * integral, floating-point and decimal codes as numeric.
 */
using System;
using System.Data;

namespace ExtensionMethods
{
    public static class DataColumnExtensions
    {
        /// <summary>Whether the column holds numbers (the server log page aligns their cells right).</summary>
        public static bool IsNumeric(this DataColumn column)
        {
            // Type.GetTypeCode gives an enum type the code of its underlying integer type, so an
            // enum column counts as numeric here.
            switch (Type.GetTypeCode(column.DataType))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                // Char, Boolean, String, DateTime and any other code fall through to false.
                default:
                    return false;
            }
        }
    }
}
