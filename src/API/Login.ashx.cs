/*
 * Checks an account name and password against the Users table. On a match it answers with the
 * matching Users_ID rows as a JSON array; otherwise it answers with a fixed failure text. Both
 * request values pass through SqlValue.Text, which doubles single quotes, before they go inside
 * the quoted literals of the query.
 */
using Cube.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Script.Serialization;

namespace Cube.DLL.API
{
    /// <summary>
    /// Login 的摘要说明
    /// </summary>
    public class Login : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string usename = context.Request["usename"]; //接收发过来的账号
            string usepwd = context.Request["usepwd"];//接收发过来的密码

            // A missing parameter comes back from SqlValue.Text as null, which string.Format
            // renders as nothing, so that side of the comparison becomes ''.
            DataTable dt = DBHelper.GetTable(string.Format("select Users_ID from Users where Users_AccountNumber='{0}' and Users_Pwd='{1}'", SqlValue.Text(usename), SqlValue.Text(usepwd)));

            // Any matching row counts as success; if several accounts match, every matching
            // Users_ID goes into the array.
            if (dt.Rows.Count>0)
            {
                String jsont = DataTableToJsonWithJavaScriptSerializer(dt);
                context.Response.Write(jsont);
               
            }
            else
            {
                context.Response.Write("登陆失败");
            }
        }
        /// <summary>
        /// DataTable转换为json格式字符串  
        /// </summary>  
        /// <param name="table"></param>  
        /// <returns></returns>  
        public string DataTableToJsonWithJavaScriptSerializer(DataTable table)
        {
            // This copy keeps the serializer's default MaxJsonLength, unlike the other handlers;
            // only one column is selected.
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            List<Dictionary<string, object>> parentRow = new List<Dictionary<string, object>>();
            Dictionary<string, object> childRow;
            // Each row becomes a dictionary keyed by column name, so one row gives
            // [{"Users_ID":…}] and an empty table gives [].
            foreach (DataRow row in table.Rows)
            {
                childRow = new Dictionary<string, object>();
                foreach (DataColumn col in table.Columns)
                {
                    childRow.Add(col.ColumnName, row[col]);
                }
                parentRow.Add(childRow);
            }
            return jsSerializer.Serialize(parentRow);
        }
        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
