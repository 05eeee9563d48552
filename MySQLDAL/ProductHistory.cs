/*
 * Table data access for ProductHistory, keyed by the database-filled ID.
 */
namespace FenveVex.MySQLDAL
{
    public class ProductHistory : TableDal<FenveVex.Model.ProductHistory>, FenveVex.IDAL.IProductHistory
    {
        public ProductHistory() : base("ProductHistory", "ID")
        { }
    }
}
