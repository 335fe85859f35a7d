/*
 * Callbacks a host implements so child controls can report a group, or a device within a group,
 * chosen by index.
 */
namespace ElteRio
{
    /// <summary>
    /// 设备树的宿主：组行和设备行被点击时回调
    /// </summary>
    public interface I_WindowInterface
    {
        void SetSelectGroup(int nGroup);
        void SetSelectDevice(int nGroup, int nDevice);
    }
}
