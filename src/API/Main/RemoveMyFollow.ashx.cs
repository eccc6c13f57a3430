/*
 * Removes one follow by deleting the FollowArticle row matching both the user id and the article
 * id.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// RemoveMyFollow 的摘要说明
    /// </summary>
    public class RemoveMyFollow : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            string Users_LikeID = context.Request["Users_LikeID"];
            string Users_LikeArticleID = context.Request["Users_LikeArticleID"];
            // Both ids go through SqlValue.Number, so a non-integer value becomes null and the
            // condition cannot match that row.
            string sql = string.Format("delete FollowArticle where Users_LikeID={0} and Users_LikeArticleID={1}", SqlValue.Number(Users_LikeID), SqlValue.Number(Users_LikeArticleID));
            // A false result writes nothing, so the body stays empty.
            if (DBHelper.InsertOrDeleteOrUpdate(sql))
            {
                context.Response.Write("删除成功！");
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
