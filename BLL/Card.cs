/*
 * Manages member card levels by handing add, update, delete, single lookup and full listing
 * straight to the data layer. Each level's CardPer sets how many points spending earns.
 */
using System.Data;
using FenveVex.Model;

namespace FenveVex.BLL
{
    /// <summary>
    /// 会员卡等级
    /// </summary>
    public class Card
    {
        private readonly FenveVex.IDAL.ICard dal = FenveVex.DALFactory.DataAccess.CreateCard();
        public Card()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(FenveVex.Model.Card model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(FenveVex.Model.Card model)
        {
            // The update uses the model's CardID to pick the row and writes every other property
            // into the column of the same name.
            dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int CardID)
        {
            dal.Delete(CardID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public FenveVex.Model.Card GetModel(int CardID)
        {
            // Returns null when no row has this CardID, so callers must check before reading
            // properties.
            return dal.GetModel(CardID);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty condition yields the whole table.
            return dal.GetList("");
        }

        #endregion  ExtensionMethod
    }
}
