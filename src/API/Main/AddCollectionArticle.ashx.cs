/*
 * Adds an article to a collection by inserting a (Collections_ID, Article_ID) pair into
 * Collectionsabout. It first looks the pair up and refuses it if the pair is already there.
 */
using Cube.DAL;
using System.Linq;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// AddCollectionArticle 的摘要说明
    /// </summary>
    public class AddCollectionArticle : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Collections_ID = context.Request["Collections_ID"];
            string Article_ID = context.Request["Article_ID"];

            // Both statements are built up front, but the insert runs only after the lookup finds
            // no existing pair.
            string sqlstr = string.Format("insert into Collectionsabout values({0},{1})", SqlValue.Number(Collections_ID), SqlValue.Number(Article_ID));
            string sql = string.Format("select * from Collectionsabout where Collections_ID={0} and Article_ID={1}", SqlValue.Number(Collections_ID), SqlValue.Number(Article_ID));
            int num = DBHelper.GetTable(sql).Rows.Count;
            // Example: posting Collections_ID 3 and Article_ID 8 twice inserts on the first call
            // and returns the already-added message on the second.
            if (num > 0)
            {
                context.Response.Write("你已经添加过了  ！");
                return;
            }
            // When the insert reports false nothing is written, so the client receives an empty
            // body.
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
            {
                context.Response.Write("添加成功  ！");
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
