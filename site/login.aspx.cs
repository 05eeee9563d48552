/*
 * Handles the admin login form by trimming and transforming both inputs and checking them through
 * the business-layer AdminUser. On success it stores the user name in session and redirects to
 * product management.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenveVex.DBUtility;

namespace FenveVex.Web
{
    public partial class Login : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void ibtn_Login_Click(object sender, ImageClickEventArgs e)
        {
            string strUser = Validator.SqlStrCheck(this.txtUserName.Text.Trim());
            string strPwd = DESEncrypt.Encrypt(this.txtPwd.Text.Trim());

            // On failure nothing is set or shown, so the page simply renders again.
            if (b_AdminUser.ValidateLogin(strUser, strPwd))
            {
                // Stores the checked user name, not the raw textbox text.
                Session["JMAdmin"] = strUser;
                Response.Redirect("ManageProducts.aspx");
            }

        }

        /// <summary>
        /// Created with each page instance and used only by the login handler.
        /// </summary>
        private FenveVex.BLL.AdminUser b_AdminUser = new FenveVex.BLL.AdminUser();
        private FenveVex.Model.AdminUser m_AdminUser = new FenveVex.Model.AdminUser();
    }
}
