/*
 * Parameterless callback signature raised for an offline notification.
 */
namespace norviNo
{
    public delegate void OfflineHandler();
}
