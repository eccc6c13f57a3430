/*
 * Updates a user's nickname, image and introduction in one statement, keyed by Users_ID, and
 * reports whether it worked.
 */
using Cube.DAL;
using System.Web;

namespace Cube.DLL.PersonalCenter
{
    /// <summary>
    /// Latestdata 的摘要说明
    /// </summary>
    public class Latestdata : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";


            string Users_Nickname = context.Request["Users_Nickname"];//接收发过来的用户新昵称
            string User_introduction = context.Request["User_introduction"];//接收发过来的简介
            string Users_Img = context.Request["Users_Img"];//接收发过来的图片
            string Users_ID = context.Request["Users_ID"];//接收发过来的ID
            // All three text fields are overwritten together, so a field left out of the request
            // is set to '' rather than kept. A non-numeric Users_ID compares with null.
            string sqlstr = string.Format("update Users set Users_Nickname='{0}',Users_Img='{1}',User_introduction='{2}' where Users_ID={3}", SqlValue.Text(Users_Nickname), SqlValue.Text(Users_Img), SqlValue.Text(User_introduction), SqlValue.Number(Users_ID));
            // Unlike most handlers here, a false result writes an explicit failure text.
            if (DBHelper.InsertOrDeleteOrUpdate(sqlstr))
            {
                context.Response.Write("修改成功");
            }
            else
            {
                context.Response.Write("修改失败");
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
