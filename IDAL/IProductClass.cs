/*
 * Declares product class operations: add, update, delete, lookup by CID and filtered list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层珠宝类别
    /// </summary>
    public interface IProductClass
    {
        int Add(FenveVex.Model.ProductClass model);
        void Update(FenveVex.Model.ProductClass model);
        void Delete(int CID);
        FenveVex.Model.ProductClass GetModel(int CID);
        DataSet GetList(string strWhere);
    }
}
