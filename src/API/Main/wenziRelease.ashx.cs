/*
 * Publishes a text post by inserting one Article row from the type, title, a numeric
 * Article_Reprint value, author id and content sent in the request.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// wenziRelease 的摘要说明
    /// </summary>
    public class wenziRelease : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Article_type = context.Request["Article_type"];
            string Article_title = context.Request["Article_title"];
            string Article_Reprint = context.Request["Article_Reprint"];
            string Users_ID = context.Request["Users_ID"];
            string ArticleCountent_text = context.Request["ArticleCountent_text"];


            // Article_Reprint fills the fifth position, which the other inserts set to 1. Like the
            // author id, it becomes SQL null if it does not parse as an integer.
            string sqlstr = string.Format("insert into Article values('{0}',null,'{1}',0,{2},0,{3},1,'{4}')", SqlValue.Text(Article_type), SqlValue.Text(Article_title), SqlValue.Number(Article_Reprint), SqlValue.Number(Users_ID), SqlValue.Text(ArticleCountent_text));
            // A false result leaves the body empty.
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
            {
                context.Response.Write("发布成功");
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
