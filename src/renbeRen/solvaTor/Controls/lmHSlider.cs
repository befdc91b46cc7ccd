/*
 * Draws a horizontal slider from bitmap images and maps an integer Value, kept between Minimum and
 * Maximum and further capped by UpperLimit, to the x position of a thumb inside a track inset 10
 * pixels from each side. Every kind of input ends up assigning Value: dragging, clicking the
 * track, the mouse wheel, and arrow or page keys. The Value setter clamps the number, moves the
 * thumb through UpdateButtonPos, repaints at once, and raises ValueChanged only when the number
 * really changed. Held keys repeat through a 300 ms timer that reads currKeyState; SliderKeyDown
 * sets that state, and OnKeyUp, LostFocus and any other key clear it. Subclasses supply their own
 * bitmaps by overriding InitImage, which runs before any image size is read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using norviNo;

namespace renbeRen.solvaTor.Controls
{
    [System.ComponentModel.ToolboxItem(true), DefaultEvent("ValueChanged")]
    public class lmHSlider : UserControl
    {
        /// <summary>
        /// Direction a held key is repeating in. Normal tells keyTimer_Tick to stop the timer at
        /// its next tick.
        /// </summary>
        private enum KeyState
        {
            Normal,
            Increase,
            Decrease
        };

        /// <summary>
        /// Visual state of the thumb. Pressed also means a drag is in progress, because OnMouseMove
        /// only moves the thumb in that state.
        /// </summary>
        public enum lmButtonState
        {
            Normal = 0,
            Hover = 1,
            Pressed = 2,
            PressLeave = 3
        }

        private const int DefMinValue = 0;
        private const int DefMaxValue = 100;
        private const int DefaultHeight = 16;
        /// <summary>
        /// The value range is spread over Width - 20 pixels, from x = 10 to x = Width - 10. Thumb
        /// centres and clicks are clamped to that span.
        /// </summary>
        private const int StartPadding = 10, EndPadding = 10;

        public const int DEF_THUMB_WIDTH = 9;
        public const int DEF_THUMB_HEIGHT = 16;

        protected Image sliderBackgroundImage;
        private Rectangle backgroundImageSourceRect;

        protected Image sliderBackgroundDisabledImage;
        private Rectangle backgroundDisabledSourceRect;

        /// <summary>
        /// Area of the control the track bitmap is stretched into; its width is recomputed on every
        /// resize.
        /// </summary>
        private Rectangle backgroundDestRect;

        protected Image thumbNormal;
        protected Image thumbHot;
        protected Image thumbDisabled;

        private Rectangle thumbSourceRect;
        /// <summary>
        /// Only X changes after Init; Y, Width and Height stay at the thumb image size, so the
        /// thumb is never scaled.
        /// </summary>
        private Rectangle thumbDestRect;

        
        private lmButtonState _btnState = lmButtonState.Normal;
        private Boolean mouseInBtn = false;
        /// <summary>
        /// Distance from the pointer to the thumb centre at press time. Keeping it while dragging
        /// holds the thumb at the same spot under the cursor, so its centre does not jump to the
        /// pointer.
        /// </summary>
        private Int32 mouseDownXOffset;

        /// <summary>
        /// Backing delegate for ValueChanged, read by OnValueChanged and replaced only through the
        /// accessors below.
        /// </summary>
        private EventHandler<EventArgs> valueChangedHandler;
        private KeyState currKeyState;
        private System.Windows.Forms.Timer keyTimer = new System.Windows.Forms.Timer();

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each accessor builds the new invocation list and installs it with CompareExchange,
        /// retrying until no other thread replaced the delegate between the read and the write.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged
        {
            add
            {
                EventHandler<EventArgs> current = this.valueChangedHandler;
                EventHandler<EventArgs> comparand;
                do
                {
                    comparand = current;
                    EventHandler<EventArgs> combined = (EventHandler<EventArgs>)Delegate.Combine(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.valueChangedHandler, combined, comparand);
                }
                while ((object)current != (object)comparand);
            }
            remove
            {
                EventHandler<EventArgs> current = this.valueChangedHandler;
                EventHandler<EventArgs> comparand;
                do
                {
                    comparand = current;
                    EventHandler<EventArgs> remaining = (EventHandler<EventArgs>)Delegate.Remove(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.valueChangedHandler, remaining, comparand);
                }
                while ((object)current != (object)comparand);
            }
        }

        /// <summary>
        /// InitializeComponent runs first because it sets the designer size, and Init reads Width
        /// to size the track.
        /// </summary>
        public lmHSlider()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Falls back to 9 x 16 when no normal thumb image is loaded. This width is also what
        /// centres the thumb on its x coordinate.
        /// </summary>
        public int thumbWidth
        {
            get
            {
                if (thumbNormal != null) return thumbNormal.Width;
                else return DEF_THUMB_WIDTH;
            }
        }

        public int thumbHeight
        {
            get
            {
                if (thumbNormal != null) return thumbNormal.Height;
                else return DEF_THUMB_HEIGHT;
            }
        }

        /// <summary>
        /// Virtual so that VolumeSlider and other subclasses can swap bitmaps. Init reads the sizes
        /// of both background images right after this call, so an override must set both.
        /// </summary>
        protected virtual void InitImage()
        {
            sliderBackgroundImage = renbeRen.Properties.Resources.HSliderBackground;
            sliderBackgroundDisabledImage = renbeRen.Properties.Resources.HSliderBackgroundDisabled;
            thumbNormal = renbeRen.Properties.Resources.HSliderThumbBtn;
            thumbHot = renbeRen.Properties.Resources.HSliderThumbBtnHot;
            thumbDisabled = renbeRen.Properties.Resources.HSliderThumbBtnDisabled;
        }

        private void Init()
        {
            InitImage();

            // The source rectangle leaves out the rightmost pixel column of the background image,
            // which is then stretched over backgroundDestRect.
            backgroundImageSourceRect.Width = sliderBackgroundImage.Width - 1;
            backgroundImageSourceRect.Height = sliderBackgroundImage.Height;

            backgroundDisabledSourceRect.Width = sliderBackgroundDisabledImage.Width - 1;
            backgroundDisabledSourceRect.Height = sliderBackgroundDisabledImage.Height;

            // The track is drawn 6 pixels below the top, starting at the left inset.
            backgroundDestRect.X = StartPadding;
            backgroundDestRect.Y = 6;
            UpdateBackImageRectWidth();
            backgroundDestRect.Height = sliderBackgroundImage.Height;

            // Source and destination start out identical, so the whole thumb image is drawn at its
            // own size.
            thumbDestRect.X = 0;
            thumbDestRect.Y = 0;
            thumbDestRect.Width = thumbWidth;
            thumbDestRect.Height = thumbHeight;
            thumbSourceRect = thumbDestRect;

            // UserPaint with AllPaintingInWmPaint and double buffering lets OnPaint draw
            // everything without flicker. Selectable lets the control take focus and so receive
            // arrow and page keys.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            BackColor = Color.Transparent;

            // Repeat interval for held keys; the first step is taken immediately in SliderKeyDown.
            keyTimer.Interval = 300;
            keyTimer.Tick += new EventHandler(keyTimer_Tick);
            LostFocus += new EventHandler(lmHSlider_LostFocus);
        }

        /// <summary>
        /// The key-up that would normally stop repeating goes to whichever control has focus, so
        /// the timer is stopped here when focus leaves.
        /// </summary>
        void lmHSlider_LostFocus(object sender, EventArgs e)
        {
            if (keyTimer.Enabled)
            {
                keyTimer.Enabled = false;
            }
            currKeyState = KeyState.Normal;
        }

        /// <summary>
        /// Places the thumb once the control has loaded with its final size and value.
        /// </summary>
        private void lmODHSlider_Load(object sender, EventArgs e)
        {
            UpdateButtonPos();
        }

        protected void OnValueChanged()
        {
            if (null != valueChangedHandler)
                valueChangedHandler(this, EventArgs.Empty);
        }

        private void UpdateBackImageRectWidth()
        {
            // Example: the designer width of 141 gives 141 - 10 - 10 + 1 = 122 pixels, one more
            // than the 121-pixel value span.
            backgroundDestRect.Width = this.Width - StartPadding - EndPadding + 1;
        }

        /// <summary>
        /// After a resize the track is re-stretched and the height is forced back to 16 when
        /// AutoSize is on. The thumb x is recomputed because pixels per value changed.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateBackImageRectWidth();
            if (_autoSize)
            {
                SetFittedSize();
            }

            UpdateButtonPos();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            OnPaintSlider(e.Graphics);
        }

        /// <summary>
        /// Pressing on the thumb starts a drag. Pressing elsewhere moves the value one SmallChange
        /// toward the click, not to the clicked point. The click x is first clamped to the track,
        /// so a press at the thumb centre's own x changes nothing.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (PointInRect(e.Location, thumbDestRect))
            {
                _btnState = lmButtonState.Pressed;
                // Example: thumb centre at 70 pressed at x = 72 gives -2, and later moves place
                // the centre 2 pixels left of the pointer.
                mouseDownXOffset = thumbBtnX - e.X;
                Invalidate();
            }
            else
            {
                // Example: with the thumb centre at 70, a click at x = 30 calls DoSmallDown.
                Int32 pos = ConstrainValue(e.X, minX, maxX);

                if (pos > thumbBtnX)
                {
                    DoSmallUp();
                }
                else if (pos < thumbBtnX)
                {
                    DoSmallDown();
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Releasing the button ends any drag, because only Pressed makes OnMouseMove drag. The
        /// thumb shows Hover if the pointer is still over it and Normal otherwise.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (PointInRect(e.Location, thumbDestRect))
            {
                _btnState = lmButtonState.Hover;
            }
            else
            {
                _btnState = lmButtonState.Normal;
            }

            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouseInBtn = false;
            _btnState = lmButtonState.Normal;
            this.Invalidate();
        }

        /// <summary>
        /// During a drag, thumbBtnX first moves the thumb to the exact clamped pixel. Assigning
        /// Value then snaps it to the pixel of the nearest value through UpdateButtonPos.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_btnState == lmButtonState.Pressed)
            {
                // Example: Width 141, range 0 to 100, centre at x = 70. (70 - 10) * 100 / 121 =
                // 49.59, which rounds to 50. Value2XCoordinate(50) = 70.5, which rounds to 71, so
                // the thumb settles one pixel right.
                thumbBtnX = mouseDownXOffset + e.X;
                Value = XCoordinate2Value(thumbBtnX);
            }
            else
            {
                // Outside a drag, mouseInBtn limits repaints to the moments the pointer enters or
                // leaves the thumb.
                if (PointInRect(e.Location, thumbDestRect))
                {
                    if (mouseInBtn == false)
                    {
                        _btnState = lmButtonState.Hover;
                        Invalidate();
                        mouseInBtn = true;
                    }
                }
                else
                {
                    if (mouseInBtn == true)
                    {
                        mouseInBtn = false;
                        _btnState = lmButtonState.Normal;
                        Invalidate();
                    }
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Any positive delta steps up one SmallChange and anything else steps down, so a
            // single event moves one step whatever the size of its delta.
            if (e.Delta > 0)  // 往上捲
            {
                DoSmallUp();
            }
            else
            {
                DoSmallDown();
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Releasing a key stops the repeat only if that key's direction is the one currently
        /// repeating. Releasing a key of the other direction leaves the repeat running. Prior and
        /// Next are Page Up and Page Down.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            Keys direction = e.KeyData;

            if (direction == Keys.Up || direction == Keys.Right || direction == Keys.Prior)
            {
                if (currKeyState == KeyState.Increase)
                {
                    keyTimer.Stop();
                    currKeyState = KeyState.Normal;
                }
            }
            else if (direction == Keys.Down || direction == Keys.Left || direction== Keys.Next)
            {
                if (currKeyState == KeyState.Decrease)
                {
                    keyTimer.Stop();
                    currKeyState = KeyState.Normal;
                }
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Arrow and page keys are taken here, before dialog navigation could use them to move
        /// focus. SliderKeyDown acts only on the first press of a direction, so the keyboard's own
        /// auto-repeat adds no steps and keyTimer alone paces the repeat.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Next:
                case Keys.Prior:
                    SliderKeyDown(keyData);
                    return false;
                default:
                    // Any other key clears the repeat state, and keyTimer_Tick then stops the
                    // timer.
                    currKeyState = KeyState.Normal;
                    return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Paints the slider into an off-screen buffer on demand, outside OnPaint, and copies the
        /// buffer to the screen in one step.
        /// </summary>
        private void Render()
        {
            Graphics g = this.CreateGraphics();
            BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;
            BufferedGraphics myBuffer = currentContext.Allocate(g, this.ClientRectangle);
            Graphics bufferGraphics = myBuffer.Graphics;

            OnPaintSlider(bufferGraphics);

            myBuffer.Render(g);
            bufferGraphics.Dispose();
            myBuffer.Dispose();
            currentContext.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// The background is drawn first so that the thumb lies on top of it.
        /// </summary>
        private void OnPaintSlider(Graphics g)
        {
            RenderSliderBackground(g);
            RenderThumbButton(g);
        }

        private void RenderSliderBackground(Graphics g)
        {
            if (Enabled)
            {
                g.DrawImage(sliderBackgroundImage, backgroundDestRect, backgroundImageSourceRect, GraphicsUnit.Pixel);
            }
            else
            {
                g.DrawImage(sliderBackgroundDisabledImage, backgroundDestRect, backgroundDisabledSourceRect, GraphicsUnit.Pixel);
            }
        }


        /// <summary>
        /// When the control is enabled, _btnState picks the thumb image; Pressed reuses the hot
        /// image that Hover uses.
        /// </summary>
        private void RenderThumbButton(Graphics g)
        {
            if (Enabled)
            {
                switch (_btnState)
                {
                    case lmButtonState.Normal:
                        RenderNormalThumb(g);
                        break;

                    case lmButtonState.Hover:
                        RenderHoverThumb(g);
                        break;

                    case lmButtonState.Pressed:
                        RenderPressedThumb(g);
                        break;
                }
            }
            else
            {
                g.DrawImage(thumbDisabled, thumbDestRect, thumbSourceRect, GraphicsUnit.Pixel);
            }
        }

        private void RenderNormalThumb(Graphics g)
        {
            g.DrawImage(thumbNormal, thumbDestRect, thumbSourceRect, GraphicsUnit.Pixel);
        }

        private void RenderHoverThumb(Graphics g)
        {
            g.DrawImage(thumbHot, thumbDestRect, thumbSourceRect, GraphicsUnit.Pixel);
        }

        private void RenderPressedThumb(Graphics g)
        {
            g.DrawImage(thumbHot, thumbDestRect, thumbSourceRect, GraphicsUnit.Pixel);
        }


        /// <summary>
        /// After the Value setter runs, _value lies within Minimum and the smaller of Maximum and
        /// _upperLimit.
        /// </summary>
        private Boolean _autoSize = true;
        private Orientation _orientation = Orientation.Vertical;
        private Int32 _value = 0;
        private Int32 _maximum = 100;
        private Int32 _minimum = 0;
        private Int32 _upperLimit = 100;
        private Int32 _smallChange = 1;
        private Int32 _largeChange = 1;

        /// <summary>
        /// While AutoSize is on, FixedHeight stops the designer from resizing the height, and the
        /// width is always left free.
        /// </summary>
        [System.ComponentModel.DefaultValue(true), Browsable(true)]
        public override Boolean AutoSize
        {
            get
            {
                return _autoSize;
            }
            set
            {
                _autoSize = value;
                if (_autoSize)
                {
                    SetFittedSize();
                }
                SetStyle(ControlStyles.FixedWidth, false); // it is neccessary to resize width
                SetStyle(ControlStyles.FixedHeight, _autoSize);
            }
        }

        [DefaultValue(1)]
        public Int32 SmallChange
        {
            get { return _smallChange; }
            // Values below 1 become 1, so a step always moves the value.
            set { _smallChange = (value < 1) ? 1 : value; }
        }

        [DefaultValue(1)]
        public Int32 LargeChange
        {
            get { return _largeChange; }
            // Values below 1 become 1; this step is used only by DoLargeUp and DoLargeDown.
            set { _largeChange = (value < 1) ? 1 : value; }
        }

        private void SetFittedSize()
        {
            this.Height = DefaultHeight;
        }

        public Orientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                _orientation = value;
            }
        }

        /// <summary>
        /// The only setter that raises ValueChanged. Assigning a number that clamps to the current
        /// value raises nothing.
        /// </summary>
        public Int32 Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Example: range 0 to 100 with UpperLimit 80. Setting 95 clamps to 95, then the
                // cap brings it to 80.
                value = ConstrainValue(value, _minimum, _maximum);

                if (value > _upperLimit)
                {
                    value = _upperLimit;
                }

                int valueOld = _value;
                _value = value;
                UpdateButtonPos();
                Invalidate();
                // Update repaints right away, so the thumb keeps up during drags and key repeats.
                Update();

                if (valueOld != _value)
                {
                    OnValueChanged();
                }
            }
        }

        // Sync EQ param according to mode
        public Int16 currIndex
        {
            get
            {
                return (Int16)Value;
            }
            // Unlike Value, this setter never raises ValueChanged, so code can sync the slider
            // without re-entering change handlers. The bounds it passes are 0 and Maximum, not
            // Minimum, and then UpperLimit caps the result.
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (Int16)_maximum);

                if (value > _upperLimit)
                {
                    value = (Int16)_upperLimit;
                }

                _value = value;
                UpdateButtonPos();
                Invalidate();
                Update();
            }
        }

        [DefaultValue(0)]
        public Int32 Minimum
        {
            get
            {
                return _minimum;
            }
            // Raising Minimum above Maximum pulls Maximum up with it. A value below the new
            // minimum is raised directly, without ValueChanged.
            set
            {
                if (_minimum != value)
                {
                    if (value > _maximum)
                    {
                        _maximum = value;
                    }

                    if (_value < value)
                    {
                        _value = value;
                    }

                    _minimum = value;

                    UpdateButtonPos();
                }
            }
        }

        [DefaultValue(100)]
        public Int32 Maximum
        {
            get
            {
                return _maximum;
            }
            // Lowering Maximum below Minimum pulls Minimum down and lowers the value silently.
            // UpperLimit is reset to the new maximum, so UpperLimit has to be set after Maximum.
            set
            {
                if (_maximum != value)
                {
                    if (value < _minimum)
                    {
                        _minimum = value;
                    }

                    if (_value > value)
                    {
                        _value = value;
                    }

                    _maximum = value;
                    _upperLimit = value;

                    UpdateButtonPos();
                }
            }
        }

        [DefaultValue(100)]
        public Int32 UpperLimit
        {
            get
            {
                return _upperLimit;
            }
            set
            {
                // UpperLimit is clamped into Minimum to Maximum. Lowering the value goes through
                // Value, so a value that is cut raises ValueChanged.
                value = ConstrainValue(value, _minimum, _maximum);
                _upperLimit = value;
                if (Value > value)
                {
                    Value = value;
                }
            }
        }


        #region Button position calculation

        /// <summary>
        /// X of the thumb centre. The setter clamps the centre to [10, Width - 10] and stores the
        /// left edge, centre - thumbWidth / 2. Example: Width 141 with thumb width 9, setting 200
        /// gives 131, so X = 127.
        /// </summary>
        private Int32 thumbBtnX
        {
            get
            {
                return thumbDestRect.X + thumbWidth / 2;
            }
            set
            {
                value = ConstrainValue(value, StartPadding, this.Width - EndPadding);
                value -= thumbWidth / 2;

                if (thumbDestRect.X != value)
                {
                    thumbDestRect.X = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Converts the current value to a centre x and moves the thumb only when that position
        /// differs.
        /// </summary>
        private void UpdateButtonPos()
        {
            Int32 pos = Value2XCoordinate(_value);
            if (thumbBtnX != pos)
                thumbBtnX = pos;
        }

        /// <summary>
        /// 計算顯示實際大小X轉換成以thumbBtn1為中心所顯示的位置。
        /// 也就是說thumbBtn1中心的位置超出滑桿時，自動將該位置以滑桿邊緣作為調整，所產生的位置結果。
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private Int32 ThumbBtnXPos2XCoordinate(Int32 x)
        {
            // Converts a left edge to a centre and is the inverse of XCoordinate2ThumbBtnXPos.
            return x + thumbWidth / 2;
        }

        /// <summary>
        /// 將XCoordinate轉換成以thumbBtn1中心來計算。
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private Int32 XCoordinate2ThumbBtnXPos(Int32 x)
        {
            return x - thumbWidth / 2;
        }

        /// <summary>
        /// Bounds for clamping clicks on the track; the thumb centre uses the same bounds.
        /// </summary>
        private Int32 minX
        {
            get
            {
                return StartPadding;
            }
        }

        private Int32 maxX
        {
            get
            {
                return (this.Width - EndPadding);
            }
        }

        /// <summary>
        /// 將目前可能不在值域內的Thumb座標，限制在設定的最大值與最小值中間
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private Int32 ConstrainButtonPos(Int32 x)
        {
            // Converts a free left edge to its centre, then to the nearest value, then back to
            // pixels. This snaps it to the position of a whole value inside the track, and the
            // method returns the left edge again.
            x = ThumbBtnXPos2XCoordinate(x);

            Int32 val = XCoordinate2Value(x);

            x = Value2XCoordinate(val);

            x = ConstrainValue(x, minX, maxX);

            return XCoordinate2ThumbBtnXPos(x);
        }

        /// <summary>
        /// Linear map from track x to value, rounded half away from zero, with no clamping, so an x
        /// outside the track gives a value outside the range. Equal Minimum and Maximum return
        /// Minimum instead of dividing by zero. Example: Width 141, range 0 to 100; x = 10 gives 0
        /// and x = 131 gives 100.
        /// </summary>
        private Int32 XCoordinate2Value(Int32 x)
        {
            if (_maximum == _minimum)
                return _minimum;

            Single valuePerPixel = ((Single)_maximum - (Single)_minimum) / ((Single)this.Width - StartPadding - EndPadding);
            Single fValue = valuePerPixel * (x - StartPadding) + _minimum;

            Int32 iValue = (int)Math.Round(fValue, 0, MidpointRounding.AwayFromZero);
            return iValue;
        }

        /// <summary>
        /// Inverse of XCoordinate2Value. Example: Width 141, range 0 to 100, value 50 gives 1.21 *
        /// 50 + 10 = 70.5, which rounds to 71. Equal Minimum and Maximum place the value at the
        /// left end.
        /// </summary>
        private Int32 Value2XCoordinate(Int32 value)
        {
            if (_maximum == _minimum)
                return StartPadding;

            Single pixelPerValue = ((Single)this.Width - StartPadding - EndPadding) / ((Single)_maximum - (Single)_minimum);
            Single iPos = pixelPerValue * ((Single)value - _minimum) + StartPadding;
            iPos = (float)Math.Round(iPos, 0, MidpointRounding.AwayFromZero);

            return (int)iPos;
        }

        #endregion

        #region Button Operation

        public void DoLargeUp()
        {
            ValueAdd(LargeChange);
        }

        public void DoLargeDown()
        {
            ValueAdd(-LargeChange);
        }

        public void DoSmallUp()
        {
            ValueAdd(SmallChange);
        }

        public void DoSmallDown()
        {
            ValueAdd(-SmallChange);
        }

        /// <summary>
        /// While a key is held, each tick moves one SmallChange. A tick in the Normal state stops
        /// the timer, so other code only has to clear currKeyState to end the repeat.
        /// </summary>
        private void keyTimer_Tick(object sender, EventArgs e)
        {
            switch (currKeyState)
            {
                default:
                    break;
                case KeyState.Normal:
                    keyTimer.Stop();
                    return;
                case KeyState.Increase:
                    DoSmallUp();                                    
                    break;

                case KeyState.Decrease:                    
                    DoSmallDown();                    
                    break;
            }
        }
        
        /// <summary>
        /// The first press of a direction steps once immediately and starts the timer. A repeated
        /// key-down in the same direction is ignored, and a press in the other direction switches
        /// the repeat to it. Home and End do nothing.
        /// </summary>
        private void SliderKeyDown(Keys keyData)
        {
            switch (keyData)
            {
                default:
                    break;
                case Keys.Down:
                case Keys.Left:
                case Keys.Next:
                    if (currKeyState != KeyState.Decrease)
                    {
                        currKeyState = KeyState.Decrease;
                        DoSmallDown();
                        keyTimer.Start();
                    }
                    break;
                case Keys.Up:
                case Keys.Right:
                case Keys.Prior:
                    if (currKeyState != KeyState.Increase)
                    {
                        currKeyState = KeyState.Increase;
                        DoSmallUp();
                        keyTimer.Start();
                    }
                    break;
                case Keys.Home:
                case Keys.End:
                    break;
            }
        }

        /// <summary>
        /// Returns early at the end of the range in the direction of the change, and a change of
        /// zero at either end is never assigned. The check uses Maximum, not UpperLimit: stepping
        /// up at UpperLimit 80 assigns 81, the setter caps it to 80, and no ValueChanged fires.
        /// </summary>
        private void ValueAdd(Int32 change)
        {
            if (_value == Minimum && change <= 0)
            {
                return;
            }
            if (_value == Maximum && change >= 0)
            {
                return;
            }            
            Int32 val = _value;
            val += change;
            val = ConstrainValue(val, _minimum, _maximum);
            Value = val;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Right and Bottom count as inside, unlike Rectangle.Contains, so a point one pixel past
        /// the thumb's right or bottom edge still hits it.
        /// </summary>
        private static Boolean PointInRect(Point pt, Rectangle rect)
        {
            if (pt.X >= rect.Left 
                && pt.X <= rect.Right  
                && pt.Y >= rect.Top 
                && pt.Y <= rect.Bottom )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When min is greater than max, max wins. Example: (5, 10, 3) gives 3.
        /// </summary>
        private static Int32 ConstrainValue(Int32 val, Int32 min, Int32 max)
        {
            return Math.Min(Math.Max(val, min), max);
        }

       #endregion

        #region UserControlDesignerFacility

        public Int32 TickFrequency { get; set; } // 保留給將來當播放進度條之用
        public TickStyle TickStyle { get; set; } // 保留給將來當播放進度條之用    

        /// <summary>
        /// Disposes the key repeat timer and the components container.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                keyTimer.Stop();
                keyTimer.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: size 141 x 18 without auto scaling, and the Load hook that places the
        /// thumb. With AutoSize on, the resize forces the height to 16.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lmHSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "lmHSlider";
            this.Size = new System.Drawing.Size(141, 18);
            this.Load += new System.EventHandler(this.lmODHSlider_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
