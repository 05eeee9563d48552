/*
 * Maps each data-access interface to its MySQLDAL class. Every Create call builds a new object,
 * and the BLL classes call these in their field initializers, so each BLL instance works with its
 * own data object. All classes except Businessmen reuse the generic table code, with a few adding
 * their own queries.
 */
namespace FenveVex.DALFactory
{
    /// <summary>
    /// Hands each BLL class its data-access object, from the MariaDB data layer.
    /// </summary>
    public sealed class DataAccess
    {
        public static FenveVex.IDAL.IBusinessmen CreateBusinessmen()
        {
            return new FenveVex.MySQLDAL.Businessmen();
        }
        public static FenveVex.IDAL.IProductClass CreateProductClass()
        {
            return new FenveVex.MySQLDAL.ProductClass();
        }
        public static FenveVex.IDAL.IProductHistory CreateProductHistory()
        {
            return new FenveVex.MySQLDAL.ProductHistory();
        }
        public static FenveVex.IDAL.IProducts CreateProducts()
        {
            return new FenveVex.MySQLDAL.Products();
        }
        public static FenveVex.IDAL.IMembership CreateMembership()
        {
            // The Membership object adds GetMaxMNumber on top of the shared table operations.
            return new FenveVex.MySQLDAL.Membership();
        }
        public static FenveVex.IDAL.ICard CreateCard()
        {
            return new FenveVex.MySQLDAL.Card();
        }
        public static FenveVex.IDAL.IGifts CreateGifts()
        {
            return new FenveVex.MySQLDAL.Gifts();
        }
        public static FenveVex.IDAL.IChangeHistory CreateChangeHistory()
        {
            return new FenveVex.MySQLDAL.ChangeHistory();
        }
        public static FenveVex.IDAL.IAddConsumeHistory CreateAddConsumeHistory()
        {
            return new FenveVex.MySQLDAL.AddConsumeHistory();
        }
        public static FenveVex.IDAL.IAdminUser CreateAdminUser()
        {
            // The AdminUser object adds ValidateLogin's own COUNT query to the shared table
            // operations.
            return new FenveVex.MySQLDAL.AdminUser();
        }
    }
}
