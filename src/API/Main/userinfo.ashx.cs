/*
 * Returns one user's nickname and image as a JSON array. The user is looked up by Users_ID, and
 * DataTableToJsonWithJavaScriptSerializer wraps the row in a list, so even a single user arrives
 * as [{"Users_Nickname":…,"Users_Img":…}].
 */
using Cube.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Script.Serialization;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// userinfo 的摘要说明
    /// </summary>
    public class userinfo : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Users_ID = context.Request["Users_ID"];
            // Only these two columns are selected, so no password or account field is read. An
            // unknown or non-numeric id produces [].
            DataTable dataTable = DBHelper.GetTable(string.Format("select Users_Nickname,Users_Img from Users where Users_ID={0}",SqlValue.Number(Users_ID)));
            //使用JavaScriptSerializer类将DataTable转换为json格式  
            string json = DataTableToJsonWithJavaScriptSerializer(dataTable);
            context.Response.Write(json);//返回json;


        }

        /// <summary>
        /// DataTable转换为json格式字符串  
        /// </summary>  
        /// <param name="table"></param>  
        /// <returns></returns>  
        public string DataTableToJsonWithJavaScriptSerializer(DataTable table)
        {
            // MaxJsonLength is raised to Int32.MaxValue so Serialize does not throw on output
            // above the default limit.
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            jsSerializer.MaxJsonLength = Int32.MaxValue;
            List<Dictionary<string, object>> parentRow = new List<Dictionary<string, object>>();
            Dictionary<string, object> childRow;
            // One dictionary per row, keyed by the selected column names.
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
        /// Returning false keeps each request on its own handler instance.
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
