/*
 * Accepts one uploaded file from the "file" form field, checks its size and extension, saves it
 * under a new name and writes back a URL for it. The new name is the current local time to the
 * second followed by a GUID without dashes, so two uploads in the same second still differ. Each
 * rejection writes a short text and stops, and an exception while saving is caught and reported as
 * an upload failure.
 */
using Cube.DAL;
using System;
using System.Web;

namespace Cube.DLL.API.Media
{
    /// <summary>
    /// Media 的摘要说明
    /// </summary>
    public class Media : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            // 取得文件
            HttpPostedFile file = context.Request.Files["file"];
            // A request with no part named "file" returns here before any other check.
            if (file == null)
            {
                context.Response.Write("请上传文件");
                return;
            }

            // ContentLength is in bytes, so a file of 102400000 bytes or more goes to the else
            // branch below.
            if (file.ContentLength < 102400000)
            {
            
                if (string.IsNullOrEmpty(file.FileName))
                {
                    context.Response.Write("请上传文件");
                    return;
                }
                // 获取客户端上传文件的路径
                string path = file.FileName;

                // 使用年月日时分秒（24小时制）加GUID设置文件名称，同一秒上传的文件不重名
                string name = DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N");


                // 获取客户端上传文件的文件名
                string fileName = path.Substring(path.LastIndexOf("\\") + 1);
                // 获取文件的扩展名
                string extension = path.Substring(path.LastIndexOf(".") + 1);
                //限制类型

                if (extension == "bmp" || extension == "jpg" || extension == "png" || extension == "JPG" || extension == "txt" || extension == "PNG" || extension == "GIF" || extension == "mp3" || extension == "mp4")
                {
                    try
                    {
                        // MapPath resolves this relative path against the request's folder, so for
                        // a handler under API/Media it lands in API/Mediaresources, the folder the
                        // returned URL names.
                        string savePath = "../Mediaresources/" + name + "." + extension;
                        // 保存文件
                        file.SaveAs(context.Request.MapPath(savePath));


                        //返回的路径
                        context.Response.Write("http://localhost:54882/API/Mediaresources/" + name + "." + extension);
                    }
                    catch (Exception)
                    {
                        // Any exception from SaveAs, such as a missing target folder, ends up as
                        // this single text.
                        context.Response.Write("上传失败");
                    }
                }
                else
                {
                    // Reached when the text after the last dot is not in the case-sensitive list:
                    // "a.PNG" passes but "a.Png" and "a.gif" do not. A name with no dot makes the
                    // whole path the extension, which is refused.
                    context.Response.Write("文件格式不支持");
                   return;
                }
            }
            else
            {
                context.Response.Write("你的文件已超过10M大小");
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
