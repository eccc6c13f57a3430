/*
 * Stores a comment by inserting one Comment row with the article id, author id and text, then
 * reports success as plain text.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// AddReply 的摘要说明
    /// </summary>
    public class AddReply : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Article_ID = context.Request["Article_ID"];//文章ID
            string Users_ID = context.Request["Users_ID"];//发布者ID
            string Replycenter = context.Request["Replycenter"];//发布评论内容

            // The values are positional in the order article id, user id, text. Ids that do not
            // parse as integers go in as SQL null, and quotes in the text are doubled.
            string sqlstr = string.Format("insert into Comment values({0},{1},'{2}')", SqlValue.Number(Article_ID), SqlValue.Number(Users_ID), SqlValue.Text(Replycenter));
            // A false result writes nothing, leaving the response empty.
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
