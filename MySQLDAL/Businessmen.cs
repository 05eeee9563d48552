/*
 * Binds the shared table access to the Businessmen table, keyed by BID, and derives the next PID
 * from the stored maximum.
 */
namespace FenveVex.MySQLDAL
{
    public class Businessmen : TableDal<FenveVex.Model.Businessmen>, FenveVex.IDAL.IBusinessmen
    {
        public Businessmen() : base("Businessmen", "BID")
        { }

        public int GetMaxPID()
        {
            return NextNumber("PID");
        }
    }
}
