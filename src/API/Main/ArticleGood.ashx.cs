/*
 * Adds one like to an article by raising its Article_Good counter.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// ArticleGood 的摘要说明
    /// </summary>
    public class ArticleGood : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Article_ID = context.Request["Article_ID"];
            // The database raises the counter itself in a single update rather than reading and
            // writing it back here. A non-numeric id puts null into the condition.
            string sqlstr = string.Format("update Article set Article_Good+=1 where Article_ID={0}", SqlValue.Number(Article_ID));//点赞加一
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
            {
                context.Response.Write("点赞成功");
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
