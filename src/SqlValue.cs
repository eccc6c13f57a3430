/*
 * Prepares request values for splicing into SQL text: Text is for quoted literals and Number is
 * for bare numbers.
 */
namespace Cube.DLL
{
    /// <summary>
    /// 拼接SQL语句前处理接收到的值
    /// </summary>
    internal static class SqlValue
    {
        // 用于单引号中的文本
        public static string Text(string value)
        {
            // Doubling quotes keeps the value inside its literal, for example it's becomes it''s;
            // null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        // 用于数字，不是数字时返回null
        public static string Number(string value)
        {
            long number;
            // long.TryParse accepts "42" or " 7 " and returns "42" or "7". Text, an empty string,
            // null or a number outside the long range all give the SQL keyword null.
            return long.TryParse(value, out number) ? number.ToString() : "null";
        }
    }
}
