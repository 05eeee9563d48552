/*
 * Declares the single operation for gift exchange records: adding one.
 */
namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层礼品交换记录
    /// </summary>
    public interface IChangeHistory
    {
        int Add(FenveVex.Model.ChangeHistory model);
    }
}
