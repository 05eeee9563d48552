namespace FenveVex.Model
{
    /// <summary>
    /// A member card level. CardPer is the points earned per unit of money spent.
    /// </summary>
    public class Card
    {
        public Card()
        { }
        #region Model
        private int _cardid;
        private string _cardname;
        private decimal _cardper;

        public int CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        public string CardName
        {
            set { _cardname = value; }
            get { return _cardname; }
        }
        public decimal CardPer
        {
            set { _cardper = value; }
            get { return _cardper; }
        }
        #endregion Model
    }
}
