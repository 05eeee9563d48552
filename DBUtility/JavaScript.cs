using System.Web;
using System.Web.UI;

namespace FenveVex.DBUtility
{
    /// <summary>
    /// Queues scripts that run when the page has loaded in the browser, in the order queued.
    /// </summary>
    public class JavaScript
    {
        public static void WriteJs(string js, Page page)
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), js, js, true);
        }

        public static void Alert(string message, Page page)
        {
            WriteJs("alert('" + HttpUtility.JavaScriptStringEncode(message) + "');", page);
        }

        /// <summary>
        /// 提示后重新载入本页（GET，不重复提交表单）
        /// </summary>
        public static void AlertReload(string message, Page page)
        {
            Alert(message, page);
            Reload(page);
        }

        /// <summary>
        /// 提示后转到url
        /// </summary>
        public static void AlertGo(string message, string url, Page page)
        {
            Alert(message, page);
            WriteJs("location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';", page);
        }

        public static void Reload(Page page)
        {
            WriteJs("location.href=location.href;", page);
        }
    }
}
