/*
 * Creates a collection for a user by inserting one Collections row from the cover image, name,
 * introduction, owner id and label sent in the request.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.API.Main
{
    /// <summary>
    /// Creatmycollection 的摘要说明
    /// </summary>
    public class Creatmycollection : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            //创建收藏夹
            context.Response.ContentType = "text/plain";
            string Collections_Img = context.Request["Collections_Img"];//收藏夹封面
            string Collections_Name = context.Request["Collections_Name"];//收藏夹名称
            string Collections_Introduce = context.Request["Collections_Introduce"];//收藏夹简介
            string Users_ID = context.Request["Users_ID"];//id
            string Collections_Label = context.Request["Collections_Label"];//标签
            // The four text values are quote-escaped and wrapped in single quotes, while the owner
            // id goes in bare through SqlValue.Number. With no column list, the order must match
            // the table's column order.
            string sqlstr = string.Format("insert into Collections values('{0}','{1}','{2}',{3},'{4}')", SqlValue.Text(Collections_Img), SqlValue.Text(Collections_Name), SqlValue.Text(Collections_Introduce), SqlValue.Number(Users_ID), SqlValue.Text(Collections_Label));
            // Only success produces a reply; a false result leaves the body empty.
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
            {
                context.Response.Write("创建成功");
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
