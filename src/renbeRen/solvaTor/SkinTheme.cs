/*
 * Defines the colour settings a theme supplies, such as base, border, caption and control-box
 * colours, and two themes that fill them with fixed values. Plain colours are System.Drawing.Color
 * values, while gradients use GradientColor, which carries a start and end colour plus parallel
 * factor and position arrays. The blue theme assigns its values in an InitSkinTheme override, and
 * the default theme assigns them in its constructor. LinearColor is a bare pair of colours with no
 * blend data.
 */
using System.Drawing;
namespace renbeRen.solvaTor
{
    /// <summary>
    /// Every member is a read-write property, so a theme's colours can be replaced after the theme
    /// is built.
    /// </summary>
    public interface ISkinTheme
    {
        EnumTheme ThemeStyle
        {
            get;
            set;
        }
        string ThemeName
        {
            get;
            set;
        }
        bool BackGroundImageEnable
        {
            get;
            set;
        }
        float BackGroundImageOpacity
        {
            get;
            set;
        }
        Color BaseColor
        {
            get;
            set;
        }
        Color BorderColor
        {
            get;
            set;
        }
        Color InnerBorderColor
        {
            get;
            set;
        }
        Color OuterBorderColor
        {
            get;
            set;
        }
        GradientColor DefaultControlColor
        {
            get;
            set;
        }
        GradientColor HeightLightControlColor
        {
            get;
            set;
        }
        GradientColor FocusedControlColor
        {
            get;
            set;
        }
        Color UselessColor
        {
            get;
            set;
        }

        GradientColor CaptionColor
        {
            get;
            set;
        }
        Color ThemeColor
        {
            get;
            set;
        }
        Color CaptionFontColor
        {
            get;
            set;
        }
        GradientColor ControlBoxDefaultColor
        {
            get;
            set;
        }
        GradientColor ControlBoxHeightLightColor
        {
            get;
            set;
        }
        GradientColor ControlBoxPressedColor
        {
            get;
            set;
        }
        GradientColor CloseBoxHeightLightColor
        {
            get;
            set;
        }
        GradientColor CloseBoxPressedColor
        {
            get;
            set;
        }
        Color ControlBoxFlagColor
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Holds the colour settings of ISkinTheme; the constructor calls InitSkinTheme, so a theme
    /// that overrides it has its values in place as soon as it is built.
    /// </summary>
    public abstract class SkinTheme : ISkinTheme
    {
        protected SkinTheme()
        {
            InitSkinTheme();
        }

        public virtual void InitSkinTheme()
        {
        }

        public EnumTheme ThemeStyle { get; set; }
        public string ThemeName { get; set; }
        public bool BackGroundImageEnable { get; set; }
        public float BackGroundImageOpacity { get; set; }
        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
        public Color InnerBorderColor { get; set; }
        public Color OuterBorderColor { get; set; }
        public GradientColor DefaultControlColor { get; set; }
        public GradientColor HeightLightControlColor { get; set; }
        public GradientColor FocusedControlColor { get; set; }
        public Color UselessColor { get; set; }
        public GradientColor CaptionColor { get; set; }
        public Color ThemeColor { get; set; }
        public Color CaptionFontColor { get; set; }
        public GradientColor ControlBoxDefaultColor { get; set; }
        public GradientColor ControlBoxHeightLightColor { get; set; }
        public GradientColor ControlBoxPressedColor { get; set; }
        public GradientColor CloseBoxHeightLightColor { get; set; }
        public GradientColor CloseBoxPressedColor { get; set; }
        public Color ControlBoxFlagColor { get; set; }
    }

    /// <summary>
    /// SkinManager returns this theme to every caller; this class assigns its values only in
    /// InitSkinTheme, not in its empty constructor.
    /// </summary>
    class SkinThemeBlueSea : SkinTheme
    {
        public SkinThemeBlueSea()
        {

        }

        public override void InitSkinTheme()
        {
            ThemeStyle = EnumTheme.BlueSea;
            ThemeName = "面朝大海，春暖花开";

            BackGroundImageEnable = false;
            // Opacity is kept at 0.8 even though background images are switched off.
            BackGroundImageOpacity = 0.8f;
            BaseColor = Color.FromArgb(238, 247, 252);
            BorderColor = Color.FromArgb(65, 157, 212);
            InnerBorderColor = Color.FromArgb(196, 214, 230);
            OuterBorderColor = Color.FromArgb(30, 111, 201);

            // In every gradient here the factor and position arrays have the same length, with
            // positions rising from 0 to 1, so element i of Factors goes with element i of
            // Positions; keep both lists in step when editing either one.
            DefaultControlColor = new GradientColor(Color.FromArgb(248, 245, 251), Color.FromArgb(227, 226, 227),
                new float[] {0f, 0.15f, 0.05f, 0.2f, 0.6f, 0.8f, 0.85f }, new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 0.9f, 1f });

            HeightLightControlColor = new GradientColor(Color.FromArgb(1, 185, 246), Color.FromArgb(31, 112, 202),
                new float[] { 0f, 0.7f, 1.5f }, new float[] { 0f, 0.6f, 1.0f });

            FocusedControlColor = new GradientColor(System.Drawing.Color.FromArgb(30, 111, 201),System.Drawing.Color.FromArgb(60, 206, 238),
               new float[] { 0.2f, 0.6f, 0.8f, 0.4f, 0.2f }, new float[] { 0f, 0.3f, 0.6f, 0.8f, 1f });
            UselessColor = Color.FromArgb(159, 159, 159);
            // With four arguments FromArgb takes alpha first: the caption runs from alpha 240 to
            // alpha 1, so it is almost fully transparent at the end.
            CaptionColor = new GradientColor(Color.FromArgb(240, 0, 151, 230), Color.FromArgb(1, 30, 111, 201),
                new float[] { 0f, 0.15f, 0.05f, 0.2f, 0.6f, 0.8f, 0.85f }, new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 0.9f, 1f });
            ThemeColor = Color.FromArgb(255, 255, 255);
            CaptionFontColor = System.Drawing.Color.FromArgb(31, 31, 31 );
            // Each control-box and close-box gradient ends at its start colour's RGB with alpha 0,
            // so the fill fades out to transparent.
            ControlBoxDefaultColor = new GradientColor(Color.FromArgb(110, 195, 226), Color.FromArgb(0, 110, 195, 226),
                new float[] { 0f, 0.1f, 0.7f, 1f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            ControlBoxHeightLightColor = new GradientColor(Color.FromArgb(40, 183, 236), Color.FromArgb(0, 40, 183, 236),
                new float[] { 0f, 0.1f, 0.7f, 1f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            // Pressed-state factors climb to 0.7 and fall back to 0, while the default and
            // highlight lists climb steadily to 1.
            ControlBoxPressedColor = new GradientColor(Color.FromArgb(33, 154, 202), Color.FromArgb(0, 33, 154, 202),
                new float[] { 0f, 0.7f, 0.2f, 0f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            CloseBoxHeightLightColor = new GradientColor(Color.FromArgb(219, 85, 55), Color.FromArgb(0, 219, 85, 55),
                new float[] { 0f, 0.1f, 0.7f, 1f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            CloseBoxPressedColor = new GradientColor(Color.FromArgb(167, 78, 58), Color.FromArgb(0, 167, 78, 58),
               new float[] { 0f, 0.7f, 0.2f, 0f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            ControlBoxFlagColor = Color.White;
        }
    }

    /// <summary>
    /// SkinManager does not choose this theme; all of its values are set in the constructor, and it
    /// defines no InitSkinTheme override.
    /// </summary>
    class SkinThemeDefault : SkinTheme
    {
        public SkinThemeDefault()
        {
            // ThemeColor here equals BaseColor, whereas the blue theme uses white.
            ThemeColor = Color.FromArgb(238, 247, 252);
            BackGroundImageEnable = false;
            BackGroundImageOpacity = 0.8f;

            BaseColor = Color.FromArgb(238, 247, 252);
            BorderColor = Color.FromArgb(182, 168, 192);
            InnerBorderColor = Color.FromArgb(232, 218, 222);
            OuterBorderColor = Color.FromArgb(44, 182, 240);
            // Null arrays are passed here, so these three gradients carry empty Factors and
            // Positions and have no blend points between their two colours.
            DefaultControlColor = new GradientColor(Color.FromArgb(246, 247, 250), Color.FromArgb(204, 214, 223), null, null);
            HeightLightControlColor = new GradientColor(Color.FromArgb(140, 67, 165, 220), Color.FromArgb(67, 165, 220), null, null);
            FocusedControlColor = new GradientColor(Color.FromArgb(67, 165, 220), Color.FromArgb(39, 88, 142), null, null);
            UselessColor = Color.FromArgb(159, 159, 159);
            CaptionColor = new GradientColor(Color.FromArgb(220, 74, 181, 237), Color.FromArgb(1, 19, 174, 233),
                new float[] { 0f, 0.15f, 0.05f, 0.2f, 0.6f, 0.8f, 1 }, new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 0.9f, 1f });
            CaptionFontColor = Color.FromArgb(25, 5, 255);
            // The later assignment wins, so caption text is black.
            CaptionFontColor = Color.Black;
            ControlBoxDefaultColor = new GradientColor(Color.FromArgb(110, 195, 226), Color.FromArgb(0, 110, 195, 226),
                 new float[] { 0f, 0.1f, 0.7f, 1f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            ControlBoxHeightLightColor = new GradientColor(Color.FromArgb(40, 183, 236), Color.FromArgb(0, 40, 183, 236),
                new float[] { 0f, 0.1f, 0.7f, 1f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            ControlBoxPressedColor = new GradientColor(Color.FromArgb(33, 154, 202), Color.FromArgb(0, 33, 154, 202),
               new float[] { 0f, 0.7f, 0.2f, 0f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            CloseBoxHeightLightColor = new GradientColor(Color.FromArgb(219, 85, 55), Color.FromArgb(0, 219, 85, 55),
                new float[] { 0f, 0.1f, 0.7f, 1f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            CloseBoxPressedColor = new GradientColor(Color.FromArgb(167, 78, 58), Color.FromArgb(0, 167, 78, 58),
               new float[] { 0f, 0.7f, 0.2f, 0f }, new float[] { 0f, 0.3f, 0.6f, 1f });
            ControlBoxFlagColor = Color.White;
        }
    }

    /// <summary>
    /// Two colours with no blend data; unlike GradientColor it is a class, so copies share one
    /// instance.
    /// </summary>
    class LinearColor
    {
        public Color First;  
        public Color Second;
        public LinearColor(Color color1, Color color2)
        {
            this.First = color1;
            this.Second = color2;
        }
    }

    /// <summary>
    /// A struct whose arrays are references: copying a GradientColor shares its Factors and
    /// Positions, so changing an element through one copy shows in all copies.
    /// </summary>
    public struct GradientColor
    {
        public Color First;   //渐进方向开始的颜色
        public Color Second;        //渐进方向结束的颜色
        public float[] Factors;  //首位颜色在渐变中所占的比重  指定各颜色在指定部位以前的颜色线性插值所占的比例
        public float[] Positions;  //指整体画板 指定各个颜色所在的位置 渐变颜色的控制点  指定各值（以百分比表示）所在的位置
        public GradientColor(Color color1, Color color2, float[] factors, float[] positions)
        {
            this.First = color1;
            this.Second = color2;
            // Null inputs become empty arrays, so values built by this constructor never hold null
            // arrays, though default(GradientColor) still has null ones.
            this.Factors = factors == null ? new float[0] : factors;
            this.Positions = positions == null ? new float[0] : positions;
        }
    }
}
