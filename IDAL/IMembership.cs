/*
 * Declares member operations: next member number, insert, update, lookup by MID and filtered list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层会员表
    /// </summary>
    public interface IMembership
    {
        int GetMaxMNumber();
        int Add(FenveVex.Model.Membership model);
        void Update(FenveVex.Model.Membership model);
        FenveVex.Model.Membership GetModel(int MID);
        DataSet GetList(string strWhere);
    }
}
