/*
 * Publishes a post whose type comes from the request by inserting one Article row with the author
 * id and content.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// shipinRelease 的摘要说明
    /// </summary>
    public class shipinRelease : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Article_type = context.Request["Article_type"];
            string Users_ID = context.Request["Users_ID"];
            string ArticleCountent_text = context.Request["ArticleCountent_text"];

            // The second and third positional values are null, and the remaining fixed values
            // match those used by the long-article insert. Order must follow the table's columns
            // because no column list is given.
            string sqlstr = string.Format("insert into Article values('{0}',null,null,0,1,0,{1},1,'{2}')", SqlValue.Text(Article_type), SqlValue.Number(Users_ID), SqlValue.Text(ArticleCountent_text));
            // Only a true result produces a reply.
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
