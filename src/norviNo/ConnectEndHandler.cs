/*
 * Callback signature reporting whether the connection succeeded and which communication stage
 * ended.
 */
namespace norviNo
{
    using lmComm;

    public delegate void ConnectEndHandler(bool isConnected, lmCommProcess commProcess);
}
