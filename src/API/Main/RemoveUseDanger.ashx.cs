/*
 * Deletes one private letter, matched on both the receiver id and the letter id.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// RemoveUseDanger 的摘要说明
    /// </summary>
    public class RemoveUseDanger : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string PrivateLetter_ReceiveID = context.Request["PrivateLetter_ReceiveID"];
            string PrivateLetter_ID = context.Request["PrivateLetter_ID"];
            // Requiring the receiver id as well as the letter id limits the delete to a letter
            // addressed to that receiver.
            string sqlstr = string.Format("delete PrivateLetter where PrivateLetter_ReceiveID={0} and PrivateLetter_ID={1}", SqlValue.Number(PrivateLetter_ReceiveID), SqlValue.Number(PrivateLetter_ID));
            // Only success is reported; otherwise the response is empty.
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
            {
                context.Response.Write("删除成功");
            }



        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
