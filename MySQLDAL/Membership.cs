/*
 * Table data access for Membership, keyed by MID, with a separate MNumber counter.
 */
namespace FenveVex.MySQLDAL
{
    public class Membership : TableDal<FenveVex.Model.Membership>, FenveVex.IDAL.IMembership
    {
        public Membership() : base("Membership", "MID")
        { }

        public int GetMaxMNumber()
        {
            // MNumber is not the key, so it is numbered here by MAX+1 and not by the database.
            return NextNumber("MNumber");
        }
    }
}
