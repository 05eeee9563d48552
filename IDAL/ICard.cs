/*
 * Declares card level operations: add, update, delete, lookup by CardID and filtered list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层会员卡等级
    /// </summary>
    public interface ICard
    {
        int Add(FenveVex.Model.Card model);
        void Update(FenveVex.Model.Card model);
        void Delete(int CardID);
        FenveVex.Model.Card GetModel(int CardID);
        DataSet GetList(string strWhere);
    }
}
