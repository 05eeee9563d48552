/*
 * Table data access for ChangeHistory, keyed by the database-filled CID.
 */
namespace FenveVex.MySQLDAL
{
    public class ChangeHistory : TableDal<FenveVex.Model.ChangeHistory>, FenveVex.IDAL.IChangeHistory
    {
        public ChangeHistory() : base("ChangeHistory", "CID")
        { }
    }
}
