namespace renbeRen.solvaTor
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential)]
    internal struct POINTAPI
    {
        public int x;
        public int y;
    }
}
