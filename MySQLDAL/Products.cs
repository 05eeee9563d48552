/*
 * Table data access for Products, keyed by the database-filled PID.
 */
namespace FenveVex.MySQLDAL
{
    public class Products : TableDal<FenveVex.Model.Products>, FenveVex.IDAL.IProducts
    {
        public Products() : base("Products", "PID")
        { }
    }
}
