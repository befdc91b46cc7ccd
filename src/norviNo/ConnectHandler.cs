/*
 * Parameterless callback signature raised for a connection event.
 */
namespace norviNo
{
    public delegate void ConnectHandler();
}
