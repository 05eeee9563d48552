/*
 * Table data access for Gifts, keyed by the database-filled GID.
 */
namespace FenveVex.MySQLDAL
{
    public class Gifts : TableDal<FenveVex.Model.Gifts>, FenveVex.IDAL.IGifts
    {
        public Gifts() : base("Gifts", "GID")
        { }
    }
}
