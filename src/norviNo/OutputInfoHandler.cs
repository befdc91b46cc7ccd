/*
 * Callback signature that passes a single string of output information.
 */
namespace norviNo
{
    public delegate void OutputInfoHandler(string str);
}
