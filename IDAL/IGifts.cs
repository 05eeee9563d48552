/*
 * Declares gift reads: one gift by GID, or a filtered list.
 */
using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层礼品
    /// </summary>
    public interface IGifts
    {
        FenveVex.Model.Gifts GetModel(int GID);
        DataSet GetList(string strWhere);
    }
}
