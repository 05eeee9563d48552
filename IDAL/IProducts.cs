/*
 * Declares product operations: insert, update, lookup by PID and filtered list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层珠宝管理
    /// </summary>
    public interface IProducts
    {
        int Add(FenveVex.Model.Products model);
        void Update(FenveVex.Model.Products model);
        FenveVex.Model.Products GetModel(int PID);
        DataSet GetList(string strWhere);
    }
}
