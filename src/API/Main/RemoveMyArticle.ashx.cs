/*
 * Deletes a user's article in two steps. First it removes the FollowArticle row in which this same
 * user follows that article, then it removes the Article row matched on both author and article
 * id.
 */
using Cube.DAL;
using System.Web;
using System.Web.Script.Serialization;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// RemoveMyArticle 的摘要说明
    /// </summary>
    public class RemoveMyArticle : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Users_ID = context.Request["Users_ID"];
            string Article_ID = context.Request["Article_ID"];
            string sql = string.Format("delete FollowArticle where Users_LikeID={0} and Users_LikeArticleID={1}", SqlValue.Number(Users_ID), SqlValue.Number(Article_ID));
            // Matching on Users_ID as well as Article_ID means a request naming another author's
            // article removes no Article row.
            string sqlstr = string.Format("delete Article where Users_ID={0} and Article_ID={1}", SqlValue.Number(Users_ID), SqlValue.Number(Article_ID));
            // Only the requesting user's own follow of the article is removed; follow rows of
            // other users are left in place.
            if (DBHelper.InsertOrDeleteOrUpdate(sql))
            {
                if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
                {
                    context.Response.Write("成功");
                }
            }
            else
            {
                // The Article delete runs whatever the first delete reports, so both branches end
                // the same way.
                if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
                {
                    context.Response.Write("成功");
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
