/*
 * Stores a gift entry with GID, GiftName, GIntegral and GRemark as settable properties; a new
 * instance starts with zeros and null strings until each one is set.
 */
namespace FenveVex.Model
{
    public class Gifts
    {
        public Gifts()
        { }
        #region Model
        private int _gid;
        private string _giftname;
        /// <summary>
        /// GIntegral is a plain int with no bound enforced here, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        private int _gintegral;
        private string _gremark;

        public int GID
        {
            set { _gid = value; }
            get { return _gid; }
        }
        public string GiftName
        {
            set { _giftname = value; }
            get { return _giftname; }
        }
        public int GIntegral
        {
            set { _gintegral = value; }
            get { return _gintegral; }
        }
        public string GRemark
        {
            set { _gremark = value; }
            get { return _gremark; }
        }
        #endregion Model
    }
}
