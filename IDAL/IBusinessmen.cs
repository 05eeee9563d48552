/*
 * Declares the merchant table operations: existence check, next number, insert, update, delete,
 * lookup and list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层商家表
    /// </summary>
    public interface IBusinessmen
    {
        bool Exists(int BID);
        /// <summary>
        /// The implementation is expected to return the next free number.
        /// </summary>
        int GetMaxPID();
        int Add(FenveVex.Model.Businessmen model);
        void Update(FenveVex.Model.Businessmen model);
        void Delete(int BID);
        FenveVex.Model.Businessmen GetModel(int BID);
        DataSet GetList(string strWhere);
    }
}
