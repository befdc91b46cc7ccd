namespace norviNo
{
    public enum lmSwitchState
    {
        Off = 0,
        On = 1
    }
}
