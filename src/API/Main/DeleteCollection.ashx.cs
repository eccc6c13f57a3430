/*
 * Deletes a collection together with its article links. It first removes every Collectionsabout
 * row for the id, then the Collections row itself.
 */
using Cube.DAL;
using System.Linq;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// DeleteCollection 的摘要说明
    /// </summary>
    public class DeleteCollection : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Collections_ID = context.Request["Collections_ID"];
            //第二张表的内容
            string sqlstr2 = string.Format("delete from Collectionsabout where Collections_ID={0}", SqlValue.Number(Collections_ID));
            //收藏夹中的第一张表
            string sqlstr = string.Format("delete from Collections where Collections_ID={0}", SqlValue.Number(Collections_ID));

            // The links are removed first so that no Collectionsabout row is left referring to a
            // collection id that no longer exists.
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr2))
            {
                if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
                {
                    context.Response.Write("删除成功");
                }
            }
            else
            {
                // The collection row is deleted whatever the link delete reports, so both branches
                // end the same way.
                if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
                {
                    context.Response.Write("删除成功");
                }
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
