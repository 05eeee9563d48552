/*
 * Holds one member record as nineteen properties, each a direct get/set over a matching private
 * field, with no validation, defaults or cross-field logic. Numeric fields start at zero and
 * strings at null until assigned. Money totals use decimal, while MJoinTime and MBirthday are
 * nullable so an unknown date can be stored as null instead of a sentinel value.
 */
using System;


namespace FenveVex.Model
{
    public class Membership
    {

        #region Model
        private int _mid;
        private int _mnumber;
        private string _mname;
        /// <summary>
        /// MSex is stored as a bare int; this class defines no mapping of its values, so callers
        /// must agree on the codes.
        /// </summary>
        private int _msex;
        private string _mtel;
        private string _mmobile;
        private string _mmail;
        private string _mcompany;
        /// <summary>
        /// Nullable here, unlike CreatDate in the history classes, so a default-constructed member
        /// has no join time rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _mjointime;
        /// <summary>
        /// MTotalConsume and MEnableMoney are independent fields; nothing in this class updates
        /// either one when the other changes.
        /// </summary>
        private decimal _mtotalconsume;
        private decimal _menablemoney;
        /// <summary>
        /// CardID is an int while MCardType and MCardNum are strings, so a card number kept in
        /// MCardNum keeps any leading zeros.
        /// </summary>
        private int _cardid;
        /// <summary>
        /// MTotalIntegral has no setter logic, so the total can be overwritten directly, including
        /// with a value below zero.
        /// </summary>
        private int _mtotalintegral;
        private string _mremark;
        private string _maddress;
        private DateTime? _mbirthday;
        private string _mrecommender;
        private string _mcardtype;
        private string _mcardnum;


        public Membership()
        { }

        public int MID
        {
            set { _mid = value; }
            get { return _mid; }
        }
        public int MNumber
        {
            set { _mnumber = value; }
            get { return _mnumber; }
        }
        public string MName
        {
            set { _mname = value; }
            get { return _mname; }
        }
        public int MSex
        {
            set { _msex = value; }
            get { return _msex; }
        }
        public string MTel
        {
            set { _mtel = value; }
            get { return _mtel; }
        }
        public string MMobile
        {
            set { _mmobile = value; }
            get { return _mmobile; }
        }
        public string MMail
        {
            set { _mmail = value; }
            get { return _mmail; }
        }
        public string MCompany
        {
            set { _mcompany = value; }
            get { return _mcompany; }
        }
        public DateTime? MJoinTime
        {
            set { _mjointime = value; }
            get { return _mjointime; }
        }
        public decimal MTotalConsume
        {
            set { _mtotalconsume = value; }
            get { return _mtotalconsume; }
        }
        public decimal MEnableMoney
        {
            set { _menablemoney = value; }
            get { return _menablemoney; }
        }
        public int CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        public int MTotalIntegral
        {
            set { _mtotalintegral = value; }
            get { return _mtotalintegral; }
        }
        public string MRemark
        {
            set { _mremark = value; }
            get { return _mremark; }
        }
        public string MAddress
        {
            set { _maddress = value; }
            get { return _maddress; }
        }
        public DateTime? MBirthday
        {
            set { _mbirthday = value; }
            get { return _mbirthday; }
        }
        public string MRecommender
        {
            set { _mrecommender = value; }
            get { return _mrecommender; }
        }
        public string MCardType
        {
            set { _mcardtype = value; }
            get { return _mcardtype; }
        }
        public string MCardNum
        {
            set { _mcardnum = value; }
            get { return _mcardnum; }
        }


        #endregion Model

    }
}
