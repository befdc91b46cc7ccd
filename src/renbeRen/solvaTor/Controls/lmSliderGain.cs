/*
 * A vertical gain slider drawn from static images: a background strip, seven tick labels from +12
 * down to -24, and a thumb. Value is an integer kept within Minimum..Maximum and maps linearly to
 * the Y of the thumb's centre. Maximum sits at StartPadding and Minimum at Height - EndPadding,
 * and YCoordinate2Value and Value2YCoordinate convert in each direction. Mouse drags, clicks
 * beside the thumb, the wheel and the navigation keys all end in the Value setter or ValueAdd.
 * These clamp the value, move the thumb through UpdateButtonPos, repaint, and raise ValueChanged
 * only when the stored value really differs. Resizing recomputes the strip height and the thumb
 * position, and while AutoSize is on it forces the width back to DefaultWidth.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmEQ;
using System.Drawing.Drawing2D;
using norviNo;
using renbeRen.Properties;

//-24 12
namespace renbeRen.solvaTor.Controls {
    [ToolboxItem(true)]
    [DefaultEvent("ValueChanged")]
    public class lmSliderGain : UserControl {
        /// <summary>
        /// DrawThumbButton draws Normal with the default image and both Hover and Pressed with the
        /// hot image; any other state falls to its default branch and no thumb is drawn.
        /// </summary>
        public enum lmButtonState {
            Normal,
            Hover,
            Pressed,
            PressLeave,
        }

        // Default size
        private const int DefaultWidth = 43;

        // Slider Constants
        private const int StartPadding = 10;
        /// <summary>
        /// Together with StartPadding, this limits the thumb centre's travel to
        /// StartPadding..Height - EndPadding.
        /// </summary>
        private const int EndPadding = 10;
        /// <summary>
        /// OnResize grows the control back to these sizes whenever it gets smaller.
        /// </summary>
        private const int MinWidht = 30;
        private const int MinHeight = 27;
        /// <summary>
        /// Seven ticks give six equal gaps, so the 36-unit span from -24 to +12 gets a label every
        /// 6.
        /// </summary>
        const int TickCount = 7;
        const int TickLineLength = 8;
        const int MinLableValue = -24;
        const int MaxLableValue = 12;
        const int DefMinValue = 0;
        const int DefMaxValue = lmEQBaseData.VALUE_180;

        private static lmEQData eqData = lmEQData.GetInstance();

        //Slider Related
        private static Image sliderBackgroundImage = null;
        //背景图片目标区域
        private Rectangle backgroundImageDestRect = new Rectangle();
        //背景图片区域
        private Rectangle backgroundImageSourceRect = new Rectangle();
        //Slider Button --
        //Images for particular button states
        private static Image thumbDefault = null;
        private static Image thumbHot = null;
        // button rect dest
        private Rectangle destRect = new Rectangle();
        // button rect source
        private Rectangle sourRect = new Rectangle();

        //button states
        private lmButtonState _btnState = new lmButtonState();
        //鼠标是否在slider拖动点上
        bool mouseInBtn = false;
        // 鼠标按钮左键按下时相对于拖动点的偏移位置
        int mouseDownYOffset = 0;

        // 刻度线标记
        private static readonly string[] lables = null;
        /// <summary>
        /// Images, labels, font and brush are static, so every slider instance shares one copy.
        /// </summary>
        private static Font lableFont = null;
        private static Brush lableBrush = null;

        private System.ComponentModel.IContainer components = null;

        // 静态构造函数
        static lmSliderGain() {
            // The static constructor loads the images and builds the labels once, before the first
            // instance is created.
            sliderBackgroundImage = Resources.GainSliderBackground;
            thumbDefault = Resources.GainSliderThumb;
            thumbHot = Resources.GainSliderThumbHot;

            // 初始化刻度线标记
            lables = new string[TickCount];
            for(int i = 0; i < TickCount; ++i) {
                // Steps down from the top: i 0 gives 12, i 1 gives 12 - 36/6 = 6, and so on until
                // i 6 gives -24. The labels read +12, +6, 0, -6, -12, -18, -24.
                int lvalue = MaxLableValue - i * (MaxLableValue - MinLableValue)/(TickCount - 1);
                string s = lvalue.ToString();
                // Only positive values get an explicit plus sign; zero stays "0" and negative
                // values already carry their minus sign.
                if(lvalue > 0) {
                    s = String.Format("+{0}", lvalue);
                }
                lables[i] = s;
            }
            lableFont = new Font("Arial", 9.0F, FontStyle.Regular);
            lableBrush = new SolidBrush(Color.Black);
        }

        // trackbar
        private bool _autoSize = true;
        private Orientation _orientation = Orientation.Vertical;

        //设置值变化时响应事件
        public event EventHandler<EventArgs> ValueChanged;

        // Constructor
        public lmSliderGain() {
            // InitializeComponent runs first so that the designer size is in place before Init
            // sizes the background strip from Height.
            InitializeComponent();
            Init();
        }

        //初始化
        private void Init() {
            backgroundImageSourceRect.X = 0;
            backgroundImageSourceRect.Width = sliderBackgroundImage.Width;
            backgroundImageSourceRect.Height = sliderBackgroundImage.Height;

            // Shifts the strip right by half the width difference between strip and thumb. This
            // centres the strip under the thumb, which sits at x 0, when the strip is the narrower
            // image.
            backgroundImageDestRect.X = Math.Abs(thumbDefault.Width - backgroundImageSourceRect.Width) / 2;
            // Puts the strip's top level with the thumb's top edge when the thumb centre is at its
            // highest point, StartPadding.
            backgroundImageDestRect.Y = StartPadding - thumbDefault.Height / 2;
            backgroundImageDestRect.Width = sliderBackgroundImage.Width;
            UpdateBackImageRectHeight();

            sourRect.X = 0;
            sourRect.Y = 0;
            sourRect.Width = thumbDefault.Width;
            sourRect.Height = thumbDefault.Height;
            // The thumb starts at the top-left with its natural size; UpdateButtonPos later moves
            // only its Y.
            destRect = sourRect;

            // Owner drawing with double buffering avoids flicker, and Selectable lets the control
            // take focus so it receives keys.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            BackColor = Color.Transparent;
        }

        private void lmSliderGain_Load(object sender,EventArgs e) {
            // The thumb is positioned again once the control is loaded, and the wheel handler is
            // attached only here.
            UpdateButtonPos();
            this.MouseWheel += new MouseEventHandler( lmSliderGain_MouseWheel);
        }
        /// <summary>
        /// 鼠标滚轮的处理
        /// </summary>
        /// <param name="e"></param>
        public void lmSliderGain_MouseWheel(object sender,MouseEventArgs e) {
            // Marking the wheel message as handled keeps it from also scrolling a parent
            // container.
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            if(hme != null)
                hme.Handled = true;
            // Each wheel event moves one SmallChange whatever the delta size; scrolling away from
            // the user (positive delta) raises the value.
            if(e.Delta > 0)
                DoSmallUp();
            else
                DoSmallDown();
            // Taking focus makes later arrow and page keys reach ProcessDialogKey.
            if(!Focused)
                Focus();
        }

        protected void OnValueChanged() {
            if(ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
        private void SliderMouseWheel(object sender,MouseEventArgs e) {
            if(e.Delta > 0)
                DoSmallUp();
            else
                DoSmallDown();
        }
        /// <summary>
        /// 计算背景图片目标区域的高度
        /// </summary>
        /// <returns></returns>
        private void UpdateBackImageRectHeight() {
            // Spans from the thumb's top at the highest position to its bottom at the lowest. For
            // example, with Height 249, both paddings 10 and a thumb 20 high, the strip is 249 -
            // 20 + 20 = 249 pixels tall.
            backgroundImageDestRect.Height = Height - StartPadding - EndPadding + thumbDefault.Height;
        }
        #region events
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // The order matters: the strip height and thumb position both depend on Height, so
            // they are recomputed after any size clamp. The clamps themselves resize again and
            // re-enter this method.
            UpdateBackImageRectHeight();
            if(_autoSize)
                SetFittedSize();
            if(Height < MinHeight)
                Height = MinHeight;
            if(Width < MinWidht)
                Width = MinWidht;
            UpdateButtonPos();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            OnPaintSlider(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            // Stores the distance from the mouse to the thumb centre, so dragging keeps the same
            // grab point. For example, a centre at 100 and a click at 104 give an offset of -4,
            // and moving to 150 puts the centre at 146.
            if(PointInRect(e.Location, destRect)) {
                _btnState = lmButtonState.Pressed;
                mouseDownYOffset = thumbBtnY - e.Y;
                Invalidate();
            } else {
                // 鼠标按在空白处就按滑块大小增减
                int mouseY = ConstrainValue(e.Location.Y, minY, maxY);
                if(mouseY < thumbBtnY) {
                    DoSmallUp();
                } else {
                    DoSmallDown();
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            // On release the state depends on where the pointer is, so the thumb stays highlighted
            // if the button is let go over it.
            if(PointInRect(e.Location, destRect))
                _btnState = lmButtonState.Hover;
            else
                _btnState = lmButtonState.Normal;
            Invalidate();

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            mouseInBtn = false;
            _btnState = lmButtonState.Normal;
            Invalidate();
        }
        /// <summary>
        /// While pressed, the thumb follows the mouse, its clamped centre is turned into a value,
        /// and the Value setter then snaps the thumb to that value's exact Y. Otherwise mouseInBtn
        /// limits repaints to the moments the pointer enters or leaves the thumb.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            if(_btnState == lmButtonState.Pressed) {
                thumbBtnY = mouseDownYOffset + e.Y;
                Value = YCoordinate2Value(_thumbBtnY);
            } else if(PointInRect(e.Location, destRect)) {
                if(!mouseInBtn) {
                    // 鼠标进入按钮区域则高亮刷新按钮
                    _btnState = lmButtonState.Hover;
                    Invalidate();
                    mouseInBtn = true;
                }
            } else {
                // 鼠标离开按钮区域则正常刷新按钮
                if(mouseInBtn) {
                    mouseInBtn = false;
                    _btnState = lmButtonState.Normal;
                    Invalidate();
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Navigation keys are handled here and never reach base.ProcessDialogKey, so they step the
        /// value instead of being handled by the parent's dialog-key processing.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData) {
            // assume key may be changed value
            switch(keyData) {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    SliderKeyDown(keyData);
                    return false;
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion


        /// <summary>
        /// 绘制Slider
        /// </summary>
        private void Render() {
            // Draws the same layers as OnPaint into a BufferedGraphics allocated over the client
            // area, then copies that buffer onto a Graphics created on the control.
            Graphics fg = this.CreateGraphics(); // Foreground buffer
            BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            BufferedGraphics buffer = context.Allocate(fg, ClientRectangle);
            Graphics bg = buffer.Graphics;
            OnPaintSlider(bg);
            buffer.Render(fg);
            bg.Dispose();
            buffer.Dispose();
            context.Dispose();
            fg.Dispose();
        }
        /// <summary>
        /// 绘制Slider
        /// </summary>
        /// <param name="g">绘制上下文</param>
        private void OnPaintSlider(Graphics g) {
            // The layers are drawn from back to front, so the thumb lands on top of the strip and
            // the tick marks.
            DrawSliderBackground(g);
            DrawTickAndLable(g);
            DrawThumbButton(g);
        }

        /// <summary>
        /// 绘制Slider的背景
        /// </summary>
        /// <param name="g">绘制上下文</param>
        private void DrawSliderBackground(Graphics g) {
            g.DrawImage(sliderBackgroundImage, backgroundImageDestRect, backgroundImageSourceRect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制刻度线和文字
        /// </summary>
        private void DrawTickAndLable(Graphics g) {
            // Spacing is the thumb travel divided into six gaps. With Height 249 this is 229 / 6,
            // about 38.17, which puts ticks at y 10 through 239. The top tick then lines up with
            // Maximum and the bottom tick with Minimum in Value2YCoordinate.
            float spacing = (Height - StartPadding - EndPadding) / 6.0f;
            for(int i = 0; i < TickCount; ++i) {
                float sY = StartPadding + i * spacing;
                // Each tick is 8 pixels long and starts at the right edge of the background strip.
                PointF startP = new PointF(backgroundImageDestRect.Right, sY);
                PointF endP = new PointF(startP.X + TickLineLength, startP.Y);
                g.DrawLine(Pens.Black, startP, endP);

                PointF strP = endP;
                strP.X += 0;
                // The label starts where the tick ends and is raised 7 pixels from the tick line.
                strP.Y -= 7;
                g.DrawString(lables[i], lableFont, lableBrush, strP);
            }
        }



        /// <summary>
        /// 绘制thumb bar
        /// </summary>
        /// <param name="g">绘制上下文</param>
        private void DrawThumbButton(Graphics g) {
            switch(_btnState) {
                case lmButtonState.Normal:
                    RenderNormalImage(g);
                    break;
                case lmButtonState.Hover:
                    RenderHotImage(g);
                    break;
                case lmButtonState.Pressed:
                    RenderPushImage(g);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 绘制普通外观的thumb bar
        /// </summary>
        private void RenderNormalImage(Graphics g) {
            g.DrawImage(thumbDefault, destRect, sourRect, GraphicsUnit.Pixel);
        }
        /// <summary>
        /// 绘制鼠标移动时外观的thumb bar
        /// </summary>
        private void RenderHotImage(Graphics g) {
            g.DrawImage(thumbHot, destRect, sourRect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制鼠标按下时外观的thumb bar
        /// </summary>
        private void RenderPushImage(Graphics g) {
            g.DrawImage(thumbHot, destRect, sourRect, GraphicsUnit.Pixel);
        }

        #region public attributes
        /// <summary>
        /// 获取或设置当按钮可以自动调整分为原始大小的值
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public override bool AutoSize {
            // Turning AutoSize on fixes the width at DefaultWidth and sets FixedWidth, while
            // FixedHeight is always cleared so the height stays adjustable.
            get {
                return _autoSize;
            }
            set {
                _autoSize = value;
                if(_autoSize)
                    SetFittedSize();
                SetStyle(ControlStyles.FixedWidth, _autoSize);
                SetStyle(ControlStyles.FixedHeight, false);
            }
        }
        /// <summary>
        /// 获取或设置控件的SLIDER的大小的SLIDER的步长的值时，
        /// 用户按左箭头或右箭头键。
        /// </summary>
        [DefaultValue(1)]
        public int SmallChange {
            get {
                return _smallChange;
            }
            set {
                // Values below 1 become 1, so every step moves the value by at least one unit.
                _smallChange = value < 1 ? 1 : value;
            }
        }
        private int _smallChange = 1;

        /// <summary>
        /// 获取或设置的值为控件的SLIDER的大小的SLIDER的步长的值时，
        /// 是否用户按press page up or page down.
        /// </summary>
        [DefaultValue(1)]
        public int LargeChange {
            get {
                return _largeChange;
            }
            set {
                // Clamped like SmallChange; the shown key handling never calls the LargeChange
                // methods.
                _largeChange = value < 1 ? 1 : value;
            }
        }
        private int _largeChange = 1;
        private void SetFittedSize() {
            Width = DefaultWidth;
        }

        /// <summary>
        /// 控件的方向（水平或垂直导向）。
        /// </summary>
        public Orientation Orientation {
            get {
                return _orientation;
            }
            set {
                _orientation = value;
            }
        }

        /// <summary>
        /// 获取或设置SLIDER的当前的值
        /// </summary>
        public int Value {
            get {
                return _value;
            }
            set {
                //constrain value between min and max //0 180
                value = ConstrainValue(value, _minimum, _maximum);
                int origValue = _value;
                _value = value;
                // The thumb is moved first, then Invalidate followed by Update repaints at once.
                // This way a drag redraws on every mouse move.
                UpdateButtonPos();
                Invalidate();
                Update();
                //only trigger valueChanged if
                //we really went any8 different value
                if(origValue != _value)
                    OnValueChanged();
            }
        }
        int _value = 0;
        /// <summary>
        /// Clamps to 0..lmEQBaseData.maxGainIndex before the Value setter applies Minimum..Maximum
        /// as well; the getter casts Value to short.
        /// </summary>
        public short currIndex {
            get {
                return (short)Value;
            }
            set {
                value = norviNo.norviNo.ConstrainValue(value, 0, lmEQBaseData.maxGainIndex);
                Value = value;
            }
        }
        /// <summary>
        /// 获取或设置SLIDER的最小的值
        /// </summary>
        [DefaultValue(0)]
        public int Minimum {
            get {
                return _minimum;
            }
            set {
                // Pushes Maximum and the current value up when needed so that Minimum <= Value <=
                // Maximum still holds. The value is written to _value directly, so ValueChanged is
                // not raised.
                if(_minimum != value) {
                    if(value > _maximum)
                        _maximum = value;
                    if(_value < value)
                        _value = value;
                    _minimum = value;
                    UpdateButtonPos();
                }
            }
        }
        int _minimum = 0;

        //Maxvalue
        /// <summary>
        /// 获取或设置SLIDER的最大的值
        /// </summary>
        [DefaultValue(DefMaxValue)]
        public int Maximum {
            get {
                return _maximum;
            }
            set {
                // Mirrors Minimum: lowers Minimum and the current value if they would exceed the
                // new Maximum, again without raising ValueChanged.
                if(_maximum != value) {
                    if(value < _minimum)
                        _minimum = value;
                    if(_value > value)
                        _value = value;
                    _maximum = value;
                    UpdateButtonPos();
                }
            }
        }
        int _maximum = DefMaxValue;
        //内部属性辅助完成thumb滑块的刷新位置

        /// <summary>
        /// thumb滑块的高度的一半
        /// </summary>
        public int halpOfThumbHeight {
            // Uses integer division, so a thumb 21 pixels high gives 10.
            get {
                return thumbDefault.Height / 2;
            }
        }

        /// <summary>
        /// 获取或设置thumb滑块的中心点的Y坐标，用于计算redraw的矩形范围
        /// </summary>
        int _thumbBtnY {
            // Works like thumbBtnY but never calls Invalidate; the getter returns the thumb
            // centre, and the setter clamps the centre to the travel range before storing the top
            // edge.
            get {
                return destRect.Y + halpOfThumbHeight;
            }
            set {
                value = ConstrainValue(value, StartPadding, Height - EndPadding);  // constrain between start and end padding
                value -= halpOfThumbHeight;                              // center the button to that point
                if(destRect.Y != value)                            // redraw only if value changed
                {
                    destRect.Y = value;
                }
            }
        }

        /// <summary>
        /// rendered Y position
        /// </summary>
        int thumbBtnY {
            get {
                return destRect.Y + halpOfThumbHeight;
            }
            set {
                // The centre is clamped to StartPadding..Height - EndPadding, then turned into the
                // top edge. A repaint is requested only when the thumb actually moves.
                value = ConstrainValue(value, StartPadding, Height - EndPadding);   // constrain between start and end padding
                value -= halpOfThumbHeight;                              // center the button to that point
                if(destRect.Y != value)                            // redraw only if value changed
                {
                    destRect.Y = value;
                    Invalidate();
                }
            }
        }

        private void UpdateButtonPos() {
            // Turns the current value into a centre Y, and the thumbBtnY setter turns that into
            // the thumb's top edge.
            float f = Value2YCoordinate(_value);
            int newY = (int)f;
            if(newY != thumbBtnY) {
                thumbBtnY = newY;
            }
        }

        /*
        ** 以下几个函数 将鼠标的 Y坐标值和
        ** 绘制slider的外观坐标值及slider的值联系起来
        ** 注意:1.系统中slider的外观按钮停止
        **      的位置是鼠标的中心点位置
        **      2.value和外观按钮的Y坐标是线性
        **      对应关系.
        */
        private int ThumbBtnYPos2YCoordinate(int y) {
            // Turns a thumb top-edge position into its centre Y; YCoordinate2ThumbBtnYPos is the
            // reverse.
            return y + halpOfThumbHeight;
        }
        private int YCoordinate2ThumbBtnYPos(int y) {
            return y - halpOfThumbHeight;
        }

        /// <summary>
        /// minY and maxY bound the thumb centre's travel and match the Y values for Maximum and
        /// Minimum.
        /// </summary>
        private int minY {
            get {
                return StartPadding;
            }
        }

        private int maxY {
            get {
                return Height - EndPadding;
            }
        }

        /// <summary>
        /// Snaps a thumb top-edge position to one that stands for a whole value: top edge to
        /// centre, centre to value and back to centre, clamp, then back to the top edge.
        /// </summary>
        private int ConstrainButtonPos(int y) {
            //thumbBtnY约束检验
            y = ThumbBtnYPos2YCoordinate(y);
            int gain = YCoordinate2Value(y);
            y = Value2YCoordinate(gain);
            y = ConstrainValue(y, minY, maxY);
            return YCoordinate2ThumbBtnYPos(y);
        }
        /// <summary>
        /// YCoordinate -> slider对应的增益数值
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        private int YCoordinate2Value(int y) {
            // With only one allowed value, every Y maps to it.
            if(_maximum == _minimum) {
                return _minimum;
            }
            // linear examples
            // minimum = 0 
            // maximum = 10
            // ystart  = 37
            // yend    = 137

            // (10 - 0)     (end - start)
            // ----------- = ------------
            // (yend-ystart)    precent
            float k = (float)(_minimum - _maximum) / (float)(Height - StartPadding - EndPadding);

            // percent * (y - ystart) + 0    
            float val = k * (y - StartPadding) + _maximum;
            // The slope is negative, so y at StartPadding gives Maximum and y at Height -
            // EndPadding gives Minimum. For example, with Minimum 0, Maximum 180 and Height 249, y
            // 163 gives 180 - 180 * 153 / 229 = 59.74, which rounds to 60.
            int intVal = (int)Math.Round(val, 0, MidpointRounding.AwayFromZero);
            return intVal;
        }
        /// <summary>
        /// slider对应的增益数值 -> YCoordinate
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int Value2YCoordinate(int value) {
            // This guards the division by _minimum - _maximum below and leaves the thumb at the
            // top.
            if(_maximum == _minimum) {
                return StartPadding;
            }
            float k = (float)(Height - StartPadding - EndPadding) / (_minimum - _maximum);
            // This is the inverse of YCoordinate2Value. With Minimum 0, Maximum 180 and Height
            // 249, value 60 gives -229 / 180 * (60 - 180) + 10 = 162.67, which rounds to 163, so
            // the round trip returns the same Y.
            float y = k * (value - _maximum) + StartPadding;
            y = (float)Math.Round(y, 0, MidpointRounding.AwayFromZero);
            return (int)y;
        }

        #endregion

        #region public methods
        /// <summary>
        /// Increments Value by LargeChange
        /// </summary>
        public void DoLargeUp() {
            ValueAdd(LargeChange);
        }

        /// <summary>
        /// Decrements Value by LargeChange
        /// </summary>
        public void DoLargeDown() {
            ValueAdd(-LargeChange);
        }

        /// <summary>
        /// Increments Value by SmallChange
        /// </summary>
        public void DoSmallUp() {
            ValueAdd(SmallChange);
        }

        /// <summary>
        /// Decrements Value by SmallChange
        /// </summary>
        public void DoSmallDown() {
            ValueAdd(-SmallChange);
        }
        #endregion

        #region private methods
        private void SliderKeyDown(Keys keyData) {
            // Every handled key moves by one SmallChange: Up, Right, PageUp and Home raise the
            // value, while Down, Left, PageDown and End lower it.
            switch(keyData) {
                case Keys.Left:
                case Keys.Down:
                    DoSmallDown();
                    break;
                case Keys.PageDown:
                    DoSmallDown();
                    break;
                case Keys.Right:
                case Keys.Up:
                    DoSmallUp();
                    break;
                case Keys.PageUp:
                    DoSmallUp();
                    break;
                case Keys.Home:
                    DoSmallUp();
                    break;
                case Keys.End:
                    DoSmallDown();
                    break;
            }
        }

        /// <summary>
        /// Adds change to the Slider Value and constrains
        /// the value to the Minimum and Maximum.
        /// Also refreshes the display.
        /// </summary>
        /// <param name="change"></param>
        private void ValueAdd(int change) {
            // Returns early when the value already sits at the bound it is moving toward, so no
            // repaint happens. A zero change away from both bounds goes through, but the Value
            // setter sees no change and raises nothing.
            if(_value == Minimum && change <= 0)
                return;
            if(_value == Maximum && change >= 0)
                return;

            int val = _value;
            val += change;
            val = ConstrainValue(val, _minimum, _maximum);
            Value = val;
        }

        /// <summary>
        /// Checks whether the given point is inside the given 
        /// rectangle.
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private static bool PointInRect(Point pt, Rectangle rect) {
            // Both the right and bottom edges count as inside, one pixel more than
            // Rectangle.Contains accepts.
            if(pt.X >= rect.Left && pt.X <= rect.Right
                && pt.Y >= rect.Top && pt.Y <= rect.Bottom) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether the given value is between Min and Max. 
        /// If not, it returns the corresponding boundary value.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private static int ConstrainValue(int val, int min, int max) {
            // When min is greater than max, the result is always max.
            return Math.Min(Math.Max(val, min), max);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// _autoSize starts true, so the resize caused by the 35 x 249 designer size goes through
        /// OnResize, which sets the width to DefaultWidth.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "lmSliderGain";
            this.Size = new System.Drawing.Size(35, 249);
            this.Load += new System.EventHandler(this.lmSliderGain_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
