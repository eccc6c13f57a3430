/*
 * Publishes a long article by inserting one Article row built from a cover image, title, author id
 * and body taken from the request, then writes a success or failure text.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Longarticle
{
    /// <summary>
    /// LongarticleRelease 的摘要说明
    /// </summary>
    public class LongarticleRelease : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            string Article_img = context.Request["Article_img"];//标题封面
            string Article_title = context.Request["Article_title"];//文章标题
            string Users_ID = context.Request["Users_ID"];//发布者ID
            string ArticleCountent_text = context.Request["ArticleCountent_text"];//发布文章内容
            // Values are positional with no column list, so their order must match the Article
            // table's column order. The first value is a fixed type literal, and a non-numeric
            // Users_ID is sent as SQL null by SqlValue.Number.
            string sqlstr = string.Format("insert into Article values('长文章','{0}','{1}',0,1,0,{2},1,'{3}')", SqlValue.Text(Article_img), SqlValue.Text(Article_title), SqlValue.Number(Users_ID), SqlValue.Text(ArticleCountent_text));
            // The reply depends only on the boolean DBHelper reports.
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
            {
                context.Response.Write("发布成功");
            }
            else
            {
                context.Response.Write("发布失败");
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
