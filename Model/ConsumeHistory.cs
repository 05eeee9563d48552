/*
 * Carries one consume record, made up of the MID and CID ints, a decimal ConsumeMoney and a date,
 * each exposed through an unchecked get/set pair over its backing field.
 */
using System;

namespace FenveVex.Model
{
    public class ConsumeHistory
    {
        public ConsumeHistory()
        { }
        #region Model
        private int _cid;
        private int _mid;
        /// <summary>
        /// Decimal keeps money exact in base ten, so amounts such as 0.1 plus 0.2 sum to exactly
        /// 0.3 with no binary rounding drift.
        /// </summary>
        private decimal _consumemoney;
        private DateTime _creatdate;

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
        public decimal ConsumeMoney
        {
            set { _consumemoney = value; }
            get { return _consumemoney; }
        }
        public DateTime CreatDate
        {
            set { _creatdate = value; }
            get { return _creatdate; }
        }
        #endregion Model
    }
}
