/*
 * Names the three stages a device communication process passes through.
 */
namespace lmComm
{
    public enum lmCommProcess
    {
        Connect,
        CallDeviceMode,
        DownloadData
    }
}
