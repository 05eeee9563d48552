/*
 * Declares product history operations: insert, lookup by ID and filtered list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层ProductHistory
    /// </summary>
    public interface IProductHistory
    {
        int Add(FenveVex.Model.ProductHistory model);
        FenveVex.Model.ProductHistory GetModel(int ID);
        DataSet GetList(string strWhere);
    }
}
