using System;

namespace FenveVex.Model
{
    /// <summary>
    /// A staff account. Pwd holds the DESEncrypt form of the password, never the plain text.
    /// </summary>
    public class AdminUser
    {
        public AdminUser()
        { }
        #region Model
        private string _username;
        private string _pwd;
        private DateTime _creatdate;
        private int _logincount;

        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        public string Pwd
        {
            set { _pwd = value; }
            get { return _pwd; }
        }
        public DateTime CreatDate
        {
            set { _creatdate = value; }
            get { return _creatdate; }
        }
        public int LoginCount
        {
            set { _logincount = value; }
            get { return _logincount; }
        }
        #endregion Model
    }
}
