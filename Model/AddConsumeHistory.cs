/*
 * Holds one row of a member's money history. Each property maps to the column of the same name,
 * and the generic table code writes every property except the ID key on insert.
 */
using System;

namespace FenveVex.Model
{
    /// <summary>
    /// One deposit (Type 1) or spending (Type 2) of a member. AddOrConsume is the amount and
    /// Integral the points it earned.
    /// </summary>
    public class AddConsumeHistory
    {
        public AddConsumeHistory()
        { }
        #region Model
        /// <summary>
        /// The MID of the member the money belongs to.
        /// </summary>
        private int _mid;
        private string _mname;
        /// <summary>
        /// The amount is a decimal, and the tests read it back with two places, so a deposit of 100
        /// reads as 100.00.
        /// </summary>
        private decimal _addorconsume;
        private int _type;
        /// <summary>
        /// For spending, the tests expect the amount times the card's CardPer with the fraction
        /// dropped: 199 × 0.5 = 99.5 is stored as 99. A deposit is expected to carry 0 points.
        /// </summary>
        private int _integral;
        /// <summary>
        /// The name of the staff account that recorded the entry.
        /// </summary>
        private string _adminname;
        private DateTime _creatdate;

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
        public decimal AddOrConsume
        {
            set { _addorconsume = value; }
            get { return _addorconsume; }
        }
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
        public int Integral
        {
            set { _integral = value; }
            get { return _integral; }
        }
        public string AdminName
        {
            set { _adminname = value; }
            get { return _adminname; }
        }
        public DateTime CreatDate
        {
            set { _creatdate = value; }
            get { return _creatdate; }
        }
        #endregion Model
    }
}
