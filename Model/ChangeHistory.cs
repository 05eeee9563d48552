/*
 * Holds one change record as a mutable set of properties, each a plain get/set over its private
 * field with no checks, so any value, including negatives or null strings, is stored exactly as
 * given.
 */
using System;

namespace FenveVex.Model
{
    public class ChangeHistory
    {
        public ChangeHistory()
        { }
        #region Model
        private int _cid;
        private int _mid;
        private string _mname;
        private int _gid;
        /// <summary>
        /// GCount and Integral are separate ints; nothing here derives one from the other or from
        /// GID, so callers must keep them consistent.
        /// </summary>
        private int _gcount;
        private int _integral;
        /// <summary>
        /// CreatDate is a non-nullable DateTime, so a record that never had it assigned reads back
        /// as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _creatdate;
        private string _adminname;
        public int CID
        {
            set { _cid = value; }
            get { return _cid; }
        }
        public int MID
        {
            set { _mid = value; }
            get { return _mid; }
        }
        public string MName
        {
            set { _mname = value; }
            get { return _mname; }
        }
        public int GID
        {
            set { _gid = value; }
            get { return _gid; }
        }
        public int GCount
        {
            set { _gcount = value; }
            get { return _gcount; }
        }
        public int Integral
        {
            set { _integral = value; }
            get { return _integral; }
        }
        public DateTime CreatDate
        {
            set { _creatdate = value; }
            get { return _creatdate; }
        }
        public string AdminName
        {
            set { _adminname = value; }
            get { return _adminname; }
        }
        #endregion Model
    }
}
