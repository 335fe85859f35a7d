/*
 * Callback a host implements to hear that the file row at nIndex was checked or unchecked.
 */
namespace ElteRio.Media
{
    /// <summary>
    /// 文件行的宿主：勾选改变时回调
    /// </summary>
    public interface MediaInterface
    {
        void SetFileCheck(int nIndex, bool bValue);
    }
}
