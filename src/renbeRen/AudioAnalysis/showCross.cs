/*
 * Holds whether a crosshair is shown and where. Update sets all three values under a shared lock,
 * and with no arguments it hides the crosshair at (-1, -1).
 */
namespace renbeRen.AudioAnalysis
{
    public class showCross
    {
        public bool _isShow;
        public static object crossLock = new object();
        public static int crossLength = 25;
        public int _x, _y;

        public void Update(bool isShow = false, int x = -1, int y = -1)
        {
            lock (crossLock)
            {
                _isShow = isShow;
                _x = x;
                _y = y;
                return;
            }
        }
    }
}
