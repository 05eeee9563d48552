/*
 * Table data access for AddConsumeHistory, with ID as the database-filled key.
 */
namespace FenveVex.MySQLDAL
{
    public class AddConsumeHistory : TableDal<FenveVex.Model.AddConsumeHistory>, FenveVex.IDAL.IAddConsumeHistory
    {
        public AddConsumeHistory() : base("AddConsumeHistory", "ID")
        { }
    }
}
