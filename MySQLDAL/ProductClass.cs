/*
 * Table data access for ProductClass, keyed by the database-filled CID.
 */
namespace FenveVex.MySQLDAL
{
    public class ProductClass : TableDal<FenveVex.Model.ProductClass>, FenveVex.IDAL.IProductClass
    {
        public ProductClass() : base("ProductClass", "CID")
        { }
    }
}
