/*
 * Table data access for Card, keyed by the database-filled CardID.
 */
namespace FenveVex.MySQLDAL
{
    public class Card : TableDal<FenveVex.Model.Card>, FenveVex.IDAL.ICard
    {
        public Card() : base("Card", "CardID")
        { }
    }
}
