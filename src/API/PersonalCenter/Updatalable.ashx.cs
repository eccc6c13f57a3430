/*
 * Clears all of a user's interest labels by deleting every Label_user row for the given UserID.
 */
using Cube.DAL;
using System.Linq;
using System.Web;

namespace Cube.DLL.API.PersonalCenter
{
    /// <summary>
    /// Updatalable 的摘要说明
    /// </summary>
    public class Updatalable : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string UserID = context.Request["UserID"];//接收发过来的用户ID;
            // This removes every label at once; nothing here inserts replacement rows.
            string sqlstr = string.Format("delete  from Label_user where UserID={0}",SqlValue.Number(UserID));
            // A false result writes nothing.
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
