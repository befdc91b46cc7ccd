/*
 * Hands out one lazily created colour theme that all callers share.
 */
namespace renbeRen.solvaTor
{
    public class SkinManager
    {
        private static SkinTheme _currentSkin;
        public SkinManager()
        {

        }

        public static SkinTheme CurrentSkin
        {
            get
            {
                if (_currentSkin == null)
                {
                    // It is created on first read and cached in a static field, and it is always
                    // the blue theme.
                    _currentSkin = GetSkinTheme();
                }
                return _currentSkin;
            }
        }

        static SkinTheme GetSkinTheme()
        {
            SkinTheme theme = new SkinThemeBlueSea();
            return theme;
        }


       
    }
}
