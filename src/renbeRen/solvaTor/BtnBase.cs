using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using renbeRen.solvaTor;
using renbeRen.AudioAnalysis;

namespace renbeRen.solvaTor
{
    //按钮状态定义
    enum BtnStatus {Normal,MouseOver,Pressed}
    
    [ToolboxItem(true)]
    [DefaultEvent("CheckedChanged")]
    public class BtnBase : Control
    {
        //定义颜色
        static Color borderColor = Color.FromArgb(65, 157, 212);
        static Color disabledColor = Color.FromArgb(204, 204, 204);
        static Color normalColor = Color.FromArgb(225, 225, 225);
        static Color overColor = Color.FromArgb(229, 241, 251);
        static Color pressedColor = Color.FromArgb(204, 228, 247);
        //定义画刷
        static Brush disabledBrush = new SolidBrush(disabledColor);
        static Brush normalBrush = new SolidBrush(normalColor);
        static Brush blackBrush = new SolidBrush(Color.Black);
        static Pen borderPen = new Pen(borderColor);
        static Brush overBrush = new SolidBrush(Color.FromArgb(32, 255, 255, 255));
        static Brush pressedBrush = new SolidBrush(Color.FromArgb(32, 32, 32, 32));

        //当前按钮状态
        BtnStatus status = new BtnStatus();
        //用于文本左/中/右对齐的格式字符串
        private StringFormat sf = new StringFormat();

        protected bool _isChecked;//是否选择了
        bool _autoCheck = true;//是否可自动切换选择状态

        int _CornerRadius = 5; //圆角边的弧度

        TextAlign _textAlign; //文本对齐方式

        private System.ComponentModel.IContainer components = null;

        public BtnBase()
        {
            InitializeComponent();
            Init();
        }

        public Image disabledBack { get; set; }//禁用背景
        public Image checkedBack { get; set; } //按住背景
        public Image uncheckedBack { get; set; }//默认背景

        //设置初始化信息
        private void Init()
        {
            //游标在文本正中
            sf.Alignment = StringAlignment.Center; //水平居中
            sf.LineAlignment = StringAlignment.Center;//垂直居中            

            //提升性能
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;

        }
        //重绘事件处理函数
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Redraw(pe.Graphics);           
        }
        //重绘函数
        void Redraw(Graphics g)
        {
            if (_ignore_disabled == false)
            {
                DrawBack(g);
            }
            else
            {
                DrawBackIgnoreDisabled(g);
            }
            DrawFore(g);
        }

        //鼠标进入事件
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Cursor = Cursors.Hand;
            //设置为OVER状态
            status = BtnStatus.MouseOver;
            //刷新
            Invalidate();
        }
        //鼠标离开事件
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Cursor = Cursors.Arrow;
            //设置为Normal状态
            status = BtnStatus.Normal;
            //刷新
            Invalidate();
        }
        //鼠标移动事件
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            //检测鼠标位置
            if (ClientRectangle.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
                if (status != BtnStatus.Pressed)
                    status = BtnStatus.MouseOver;
            }
            else
            {
                Cursor = Cursors.Arrow;
                status = BtnStatus.Normal;
            }
            //刷新
            Invalidate();
        }
        //鼠标左键按下事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            //设置为Pressed状态
            status = BtnStatus.Pressed;
            //刷新
            Invalidate();
        }
        //鼠标左键释放事件
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            //检测鼠标位置
            if (ClientRectangle.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
                status = BtnStatus.MouseOver;
            }
            else
            {
                Cursor = Cursors.Arrow;
                status = BtnStatus.Normal;
            }
            //刷新
            Invalidate();
            Invalidate();
        }
        //绘制按钮背景
        private void DrawBack(Graphics g)
        {
            Rectangle rect = ClientRectangle;
            rect.Width -= 1;
            rect.Height -= 1;

            if (Enabled)
            {
                if (_isChecked)
                {
                    if (checkedBack != null)
                    {
                        g.DrawImage(checkedBack, rect);
                    }
                    else
                    {
                        g.FillRectangle(normalBrush, rect);
                        g.DrawRectangle(borderPen, rect);
                    }                    
                }
                else 
                {
                    if (uncheckedBack != null)
                    {
                        g.DrawImage(uncheckedBack, rect);
                    }
                    else
                    {
                        g.FillRectangle(normalBrush, rect);
                        g.DrawRectangle(borderPen, rect);                        
                    }                    
                }


                if (status == BtnStatus.MouseOver)
                {
                    FillRoundedRect(g, rect, overBrush);
                }
                else if (status == BtnStatus.Pressed)
                {
                    FillRoundedRect(g, rect, pressedBrush);
                }
            }
            else
            {
                if (disabledBack != null)
                {
                    g.DrawImage(disabledBack, rect);
                }
                else
                {
                    g.FillRectangle(disabledBrush, rect);
                    g.DrawRectangle(borderPen, rect) ;
                }                
            }            
        }

        bool _ignore_disabled = false;
        public bool IgnoreDisabled {
            get { return _ignore_disabled; }
            set { _ignore_disabled = value; }
        }

        private void DrawBackIgnoreDisabled(Graphics g)
        {
            Rectangle rect = ClientRectangle;
            rect.Width -= 1;
            rect.Height -= 1;

            if (_isChecked)
            {
                if (checkedBack != null)
                {
                    g.DrawImage(checkedBack, rect);
                }
                else
                {
                    g.FillRectangle(normalBrush, rect);
                    g.DrawRectangle(borderPen, rect);
                }
            }
            else
            {
                if (uncheckedBack != null)
                {
                    g.DrawImage(uncheckedBack, rect);
                }
                else
                {
                    g.FillRectangle(normalBrush, rect);
                    g.DrawRectangle(borderPen, rect);
                }
            }

            if (status == BtnStatus.MouseOver)
            {
                FillRoundedRect(g, rect, overBrush);
            }
            else if (status == BtnStatus.Pressed)
            {
                FillRoundedRect(g, rect, pressedBrush);
            }
        }

        private void FillRoundedRect(Graphics g, Rectangle rect, Brush brush)
        {
            RoundRectangle round_rect = new RoundRectangle(rect, _CornerRadius);
            using (GraphicsPath path = round_rect.ToGraphicsBezierPath())
            {
                g.FillPath(brush, path);
            }
        }

        //绘制文字
        private void DrawFore(Graphics g)
        {           
            if (Text != string.Empty)
            {
                switch (textAlign)
                {
                    case TextAlign.Middle:
                        g.DrawString(Text, Font, blackBrush, ClientRectangle, sf);
                        break;
                    default:
                        {
                            Rectangle rect = ClientRectangle;
                            rect.X += 6;
                            rect.Width -= 12;
                            g.DrawString(Text, Font, blackBrush, rect, sf);
                        }
                        break;
                }
            }            
        }

        //设置按钮上要显示的文本
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                //强制刷新
                Invalidate();
                Update();
            }
        }

        //同CheckBox的Checked属性
        public virtual bool Checked
        {
            set
            {
                bool change = _isChecked;
                _isChecked = value;
                Invalidate();
                Update();

                if (change != _isChecked)
                {
                    if (CheckedChanged != null)
                    {
                        CheckedChanged(this, EventArgs.Empty);
                    }
                }
            }
            get
            {
                return _isChecked;
            }            
        }

        //设置为选择状态
        public virtual void Check()
        {
            if (_isChecked)
            {
                return;
            }
            _isChecked = true;
            Invalidate();
            Update();
        }

        //设置为未选择状态
        public void Uncheck()
        {
            if (!_isChecked)
            {
                return;
            }
            _isChecked = false;
            Invalidate();
            Update();
        }

        /// <summary>
        /// 更新选择状态
        /// </summary>
        /// <param name="check"></param>
        public virtual void UpdateCheck(bool check)
        {
            if (check != _isChecked)
            {
                _isChecked = check;
                Invalidate();
                Update();
            }
        }

        //类似于CheckBox的CheckedChanged事件
        public event EventHandler<EventArgs> CheckedChanged;

        #region 附加属性
        /// <summary>
        /// 是否自动切换选/未选状态
        /// </summary>
        public bool autoCheck
        {
            get
            {
                return _autoCheck;
            }
            set
            {
                _autoCheck = value;
            }
        }

        public TextAlign textAlign
        {
            get
            {
                return _textAlign;
            }
            set
            {
                _textAlign = value;
                switch (_textAlign)
                {
                    case TextAlign.Middle:
                        sf.Alignment = StringAlignment.Center;
                        break;
                    case TextAlign.Left:
                        sf.Alignment = StringAlignment.Near;
                        break;
                    case TextAlign.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                }
            }
        }

        public int CornerRadius
        {
            get
            {
                return _CornerRadius;
            }
            set
            {
                _CornerRadius = value;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
