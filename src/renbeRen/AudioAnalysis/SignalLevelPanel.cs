/*
 * Draws a stereo level meter: two horizontal bars for the left and right channels on a dBFS scale
 * from -96 to 0, with tick marks between them and a numeric readout beside each bar.
 * `ResizeClient` runs on load and on every resize. It derives the bar rectangles, text anchors and
 * tick positions from the client size, then rebuilds the gradient brushes. `UpdateLevel` clamps
 * each value, turns it into a grade (the index of its tick interval) and a pixel width, and
 * repaints synchronously. Bars and readouts are drawn only after `AllowUpdateLevel`.
 * `DonotUpdateLevel` hides them again, which leaves only the borders and ticks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace renbeRen.AudioAnalysis
{
	public class SignalLevelPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Ticks must ascend: the first and last give the scale's minimum and maximum. Every pair
		/// of neighbouring ticks gets an equal share of the bar, so the scale is piecewise linear.
		/// For example, -96..-72 takes as much width as -6..0.
		/// </summary>
		private static int[] TICKS = new int[] {-96, -72, -60, -48, -36, -24, -12, -6, 0};
		private static Color greenColor = Color.FromArgb(117, 215, 112);
		private static Color yellowColor = Color.FromArgb(255, 255, 0);
		private static Color redColor = Color.FromArgb(255, 0, 0);
		private static Pen borderPen = new Pen(Color.FromArgb(168, Color.Black));
		private static Pen blackPen = new Pen(Color.FromArgb(64, Color.Black));
		private static Brush greenBrush = new SolidBrush(greenColor);
		private static Brush yellowBrush = new SolidBrush(yellowColor);
		private static Brush redBrush = new SolidBrush(redColor);
		private static Brush blackBrush = new SolidBrush(Color.Black);
		private static Brush leftChText = new SolidBrush(Color.FromArgb(255, Display.leftChColor));
		private static Brush rightChText = new SolidBrush(Color.FromArgb(255, Display.rightChColor));

		private static Font levelValueFont = new Font("微软雅黑", 18, FontStyle.Bold, GraphicsUnit.Pixel, ((byte) (134)));
		private static Font tickFont = new Font("微软雅黑", 10, FontStyle.Regular, GraphicsUnit.Pixel, ((byte) (134)));
		
		/// <summary>
		/// Pixels reserved at the right edge for the two dBFS readouts.
		/// </summary>
		private const int TextWidth = 110;
		private const int TopBottomPadding = 3;
		private const int LeftPadding = 6;	// 左侧空白
		private const int TicksHeight = 18;
		
		/// <summary>
		/// Must equal the number of entries in the blend's `Colors` and `Positions` arrays.
		/// </summary>
		private const int ColorBlendCount = 6;
		private Rectangle leftChLevelRect = new Rectangle();
		private Rectangle rightChLevelRect = new Rectangle();
		private PointF leftChTextPos = new PointF();
		private PointF rightChTextPos = new PointF();

		private double leftChLevel;
		private double rightChLevel;
		/// <summary>
		/// Grade is the index `i` with `TICKS[i]` &lt;= level &lt; `TICKS[i+1]`, and 8 at 0 dBFS or
		/// above.
		/// </summary>
		private int leftChLevelGrade;
		private int leftChLevelWidth;
		private int rightChLevelGrade;
		private int rightChLevelWidth;
		/// <summary>
		/// Gates `DrawLevel` and `DrawText` in `Render`; borders and ticks are drawn either way.
		/// </summary>
		private bool isUpdateLevel;
		private string[] tickText;
		private PointF[] tickLine;
		private ColorBlend colorBlend;
		private LinearGradientBrush leftLinearGradientBrush;
		private LinearGradientBrush rightLinearGradientBrush;
		private System.ComponentModel.IContainer components;
		
		public SignalLevelPanel()
		{
			InitializeComponent();
			Init();
		}
		
		private void SignalLevel_Load(object sender, System.EventArgs e)
		{
			this.ResizeClient();
		}
		
		private void ResizeClient()
		{
			leftChLevelRect.X = LeftPadding;
			leftChLevelRect.Y = TopBottomPadding;
			leftChLevelRect.Width = this.ClientRectangle.Width - LeftPadding - TextWidth;
			// Default 360x72 size: bars are 360-6-110=244 wide and (72-6-18)/2=24 high. The left
			// bar spans y 3..27, the right bar starts at 36+9=45, and tick labels sit on y 36
			// between them.
			leftChLevelRect.Height = (this.ClientRectangle.Height - LeftPadding - TicksHeight) / 2;
			
			rightChLevelRect.X = leftChLevelRect.X;
			rightChLevelRect.Y = ClientRectangle.Height / 2 + TopBottomPadding * 3;
			rightChLevelRect.Width = leftChLevelRect.Width;
			rightChLevelRect.Height = leftChLevelRect.Height;
			
			// Readouts start 3 px into the reserved text column, at x 253 for a width of 360, and
			// are centred vertically on their bars.
			leftChTextPos.X = this.ClientRectangle.Width - TextWidth + 3;
			leftChTextPos.Y = leftChLevelRect.Y + leftChLevelRect.Height / 2;
			rightChTextPos.X = leftChTextPos.X;
			rightChTextPos.Y = rightChLevelRect.Y + rightChLevelRect.Height / 2;
			
			if(tickLine == null)
			{
				tickLine = new PointF[TICKS.Length];
			}
			for(int i = 0; i < tickLine.Length; i ++)
			{
				// Ticks are spaced evenly across the bar. For a width of 244 the spacing is 30.5,
				// so tick 4 (-36) lands at x 128.
				tickLine[i].X = (float)leftChLevelRect.Width / (tickLine.Length - 1) * i + LeftPadding;
				tickLine[i].Y = ClientRectangle.Height / 2;
			}
			
			InitColorBlend();
			DisposeGradientBrushes();
			// `LinearGradientBrush` rejects an empty rectangle, so a panel that is too small keeps
			// both brushes null and `DrawLevel` skips the bars.
			if(leftChLevelRect.Width <= 0 || leftChLevelRect.Height <= 0)
			{
				return;
			}
			leftLinearGradientBrush = new LinearGradientBrush(leftChLevelRect, greenColor, redColor, LinearGradientMode.Horizontal);
			leftLinearGradientBrush.InterpolationColors = this.colorBlend;
			leftLinearGradientBrush.GammaCorrection = true;
			
			rightLinearGradientBrush = new LinearGradientBrush(rightChLevelRect, greenColor, redColor, LinearGradientMode.Horizontal);
			rightLinearGradientBrush.InterpolationColors = this.colorBlend;
			rightLinearGradientBrush.GammaCorrection = true;
		}
		
		private void DisposeGradientBrushes()
		{
			if(leftLinearGradientBrush != null)
			{
				leftLinearGradientBrush.Dispose();
				leftLinearGradientBrush = null;
			}
			if(rightLinearGradientBrush != null)
			{
				rightLinearGradientBrush.Dispose();
				rightLinearGradientBrush = null;
			}
		}
		
		private void Init()
		{
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.Selectable, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			this.BackColor = Color.Transparent;
			
			InitColorBlend();
			if(tickText == null)
			{
				tickText = new string[TICKS.Length];
			}
			for(int i = 0; i < tickText.Length; i ++)
			{
				tickText[i] = TICKS[i].ToString();
			}
			
			DonotUpdateLevel();
		}
		
		private void InitColorBlend()
		{
			if(colorBlend == null)
			{
				colorBlend = new ColorBlend(ColorBlendCount);
				// With eight equal segments of 0.125, position 0.75 is the -12 tick and 0.875 is
				// the -6 tick. The bar stays green up to just below -12, is yellow through
				// -12..-6, and is red from -6 to 0.
				colorBlend.Colors = new Color[]
				{
					greenColor, greenColor,
					yellowColor, 
					yellowColor, 
					redColor, redColor
				};
				colorBlend.Positions = new float[]
				{
					0, 0.725f,
					0.75f,
					0.85f,
					0.875f, 
					1
				};
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			ResizeClient();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Render(e.Graphics);
		}
		
		private void Render(Graphics g)
		{
			if(isUpdateLevel)
			{
				DrawLevel(g);
				DrawText(g);
				
			}
			DrawBorder(g);
			DrawTicks(g);
		}
		
		private void DrawLevel(Graphics g)
		{
			if(leftChLevelWidth > 0 && leftLinearGradientBrush != null)
			{
				Rectangle left = leftChLevelRect;
				left.Width = leftChLevelWidth;
				g.FillRectangle(leftLinearGradientBrush, left);
			}
			if(rightChLevelWidth > 0 && rightLinearGradientBrush != null)
			{
				Rectangle right = rightChLevelRect;
				right.Width = rightChLevelWidth;
				g.FillRectangle(rightLinearGradientBrush, right);
			}
		}
		private void DrawBorder(Graphics g)
		{
			g.DrawRectangle(borderPen, leftChLevelRect);
			g.DrawRectangle(borderPen, rightChLevelRect);
		}
		private void DrawTicks(Graphics g)
		{
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// Skips the first and last ticks (-96 and 0), which coincide with the bar ends.
			for(int i = 1; i < tickLine.Length - 1; i ++)
			{
				PointF pt1 = new PointF();
				pt1.X = tickLine[i].X;
				pt1.Y = leftChLevelRect.Top; 
				PointF pt2 = new PointF();
				pt2.X = pt1.X;
				pt2.Y = leftChLevelRect.Bottom; 
				g.DrawLine(blackPen, pt1, pt2);
				
				pt1.X = tickLine[i].X;
				pt1.Y = rightChLevelRect.Top; 
				pt2.X = pt1.X;
				pt2.Y = rightChLevelRect.Bottom; 
				g.DrawLine(blackPen, pt1, pt2);
				
				// Each label is centred on its tick's x and on the horizontal midline between the
				// two bars.
				Size size = Size.Ceiling(g.MeasureString(tickText[i], tickFont));
				PointF pt = new PointF();
				pt.X = pt1.X - size.Width / 2;
				pt.Y = tickLine[i].Y - size.Height / 2;
				g.DrawString(tickText[i], tickFont, blackBrush, pt);
				
			}
		}
		private void DrawText(Graphics g)
		{
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			string leftChLevelText = string.Format("{0:0.0} dBFS", leftChLevel);
			Size leftChLevelTextSize = Size.Ceiling(g.MeasureString(leftChLevelText, levelValueFont));
			PointF pt = leftChTextPos;
			pt.Y -= (leftChLevelTextSize.Height / 2 - 2);
			
			Brush brush = greenBrush;
			// Grade 6 covers -12..-6 dBFS and grade 7 covers -6..0, matching the yellow and red
			// zones of the gradient.
			if(leftChLevelGrade >= 6)
			{
				if(leftChLevelGrade >= 7)
				{
					brush = redBrush;
				}
				else
				{
					brush = yellowBrush;
				}
			}
			// The readout is drawn in the channel's own colour, taken from `Display`.
			g.DrawString(leftChLevelText, levelValueFont, leftChText, pt);
			
			string rightChLevelText = string.Format("{0:0.0} {1}", rightChLevel, "dBFS");
			pt = rightChTextPos;
			pt.Y -= (leftChLevelTextSize.Height / 2 - 2);
			
			brush = greenBrush;
			if(rightChLevelGrade >= 6)
			{
				if(rightChLevelGrade >= 7)
				{
					brush = redBrush;
				}
				else
				{
					brush = yellowBrush;
				}
			}					
			g.DrawString(rightChLevelText, levelValueFont, rightChText, pt);
		}
		
		private double minLevel {
			get {return TICKS[0];}
		}
		
		private double maxLevel {
			get {
				return TICKS[TICKS.Length - 1];
			}
		}
		
		public void UpdateLevel(double leftCh, double rightCh)
		{
			// Only the upper end is clamped. Values below -96 are stored and shown as they are,
			// and their grade and width come out as 0.
			if(leftCh > maxLevel)
			{
				leftCh = maxLevel;
			}
			if(rightCh > maxLevel)
			{
				rightCh = maxLevel;
			}
			this.leftChLevel = leftCh;
			this.rightChLevel = rightCh;
			this.leftChLevelGrade = CalcLevelGrade(leftCh);
			this.leftChLevelWidth = CalcLevelWidth(leftCh);
			this.rightChLevelGrade = CalcLevelGrade(rightCh);
			this.rightChLevelWidth = CalcLevelWidth(rightCh);
			
			Invalidate();
			Update();
		}
		
		public void DonotUpdateLevel()
		{
			this.isUpdateLevel = false;
			Invalidate();
			Update();
		}
		
		public void AllowUpdateLevel()
		{
			// Does not repaint by itself; the bars appear on the next `UpdateLevel` or repaint.
			this.isUpdateLevel = true;
		}
		
		private int CalcLevelGrade(double level)
		{
			if(level <= minLevel)
			{
				return 0;
			}
			if(level >= maxLevel)
			{
				return TICKS.Length - 1;
			}
			int grade = 0;
			// Example: -30 fails at indexes 0 through 3 and matches at index 4, because -36 <= -30
			// < -24, so the grade is 4.
			for( grade = 0; grade < TICKS.Length - 1; grade ++)
			{
				if(level >= TICKS[grade] && level < TICKS[grade + 1])
				{
					break;
				}
			}
			return grade;
		}
		
		private int CalcLevelWidth(double level)
		{
			if(level <= minLevel)
			{
				return 0;
			}
			if(level >= maxLevel)
			{
				return leftChLevelRect.Width;
			}
			
			// Example for a bar 244 wide: -30 has grade 4 and segment width 30.5, giving 4*30.5 +
			// (6/12)*30.5 = 137.25, which truncates to 137. Both channels use the left bar's
			// width, which `ResizeClient` keeps equal to the right's.
			int grade = CalcLevelGrade(level);
			double reminder = level - TICKS[grade];
			double gradeWidth = ((double)leftChLevelRect.Width) / (TICKS.Length - 1);
			double width = gradeWidth * grade;
			double reminderWidth = reminder / (TICKS[grade + 1] - TICKS[grade]) * gradeWidth;
			return (int)(width + reminderWidth);
		}
		
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The gradient brushes belong to this instance and are released here; the static
				// pens, brushes and fonts are shared and stay alive.
				DisposeGradientBrushes();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SignalLevel";
            this.Size = new System.Drawing.Size(360, 72);
            this.Load += new System.EventHandler(this.SignalLevel_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
