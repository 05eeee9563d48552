/*
 * Declares the deposit and spending record operations: insert and filtered list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层充值消费记录
    /// </summary>
    public interface IAddConsumeHistory
    {
        int Add(FenveVex.Model.AddConsumeHistory model);
        DataSet GetList(string strWhere);
    }
}
