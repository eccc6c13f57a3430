/*
 * Records that a user follows an article by inserting a (Users_LikeID, Users_LikeArticleID) pair
 * into FollowArticle. It inserts only after checking that the same pair is not already stored.
 */
using Cube.DAL;
using System.Linq;
using System.Web;
using System.Data;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// FollowArticle 的摘要说明
    /// </summary>
    public class FollowArticle : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string Users_LikeID = context.Request["Users_LikeID"];
            string Users_LikeArticleID = context.Request["Users_LikeArticleID"];
            // The lookup and the insert use the same two converted values, so the check matches
            // exactly the row the insert would add.
            string sql = string.Format("select * from FollowArticle where Users_LikeID={0} and Users_LikeArticleID={1}", SqlValue.Number(Users_LikeID), SqlValue.Number(Users_LikeArticleID));
            string sqlstr = string.Format("insert into FollowArticle values({0},{1})", SqlValue.Number(Users_LikeID), SqlValue.Number(Users_LikeArticleID));
            DataTable dataTable = DBHelper.GetTable(sql);
            // An existing pair ends the request with the repeat message and no insert.
            if (dataTable.Rows.Count > 0)
            {
                context.Response.Write("你已经添加收藏！请不要重复添加");
                return;
            }
            else
            {
                // A false result from the insert writes nothing.
                if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
                {
                    context.Response.Write("添加收藏成功！");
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
