/*
 * Draws a clickable radio-style toggle that shows one of four images, chosen by whether a signal
 * is present and whether it is checked, and falls back to a filled, bordered rectangle when that
 * image is null. The mouse handlers set the shared `status` field and the cursor, then invalidate
 * so that `Redraw` lays a translucent rounded overlay for hover or press over the image. Checking
 * through `Checked`, `Check`, `UpdateCheck` or a click first clears every other `RdoSignal` under
 * the same parent, which makes the selection mutually exclusive. Of these, only the `Checked`
 * setter raises `CheckedChanged`, and a click on a control that is already checked raises
 * `Actived` instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace renbeRen.AudioAnalysis
{
	public class RdoSignal : System.Windows.Forms.Control
	{
		private static Color borderColor = Color.FromArgb(65, 157, 212);
		private static Color disabledColor = Color.FromArgb(204, 204, 204);
		private static Color normalColor = Color.FromArgb(225, 225, 225);
		private static Color overColor = Color.FromArgb(229, 241, 251);
		private static Color pressedColor = Color.FromArgb(204, 228, 247);

		private static Brush disabledBrush = new SolidBrush(disabledColor);
		private static Brush normalBrush = new SolidBrush(normalColor);
		private static Brush blackBrush = new SolidBrush(Color.Black);
		private static Pen borderPen = new Pen(borderColor);

		private static StringFormat sf = new StringFormat();
		
		/// <summary>
		/// Low-alpha overlays: the hover brush lightens whatever image lies beneath it, and the
		/// pressed brush darkens it.
		/// </summary>
		private static Brush overBrush = new SolidBrush(Color.FromArgb(32, 255, 255, 255));
		private static Brush pressedBrush = new SolidBrush(Color.FromArgb(32, 64, 64, 64));
		
		/// <summary>
		/// Read only by `Redraw`, which picks the hover or pressed overlay from it; any other value
		/// draws no overlay.
		/// </summary>
		private BtnStatus status;
		
		private int _CornerRadius = 5;

		private bool _isChecked;
		
		public RdoSignal()
		{
			InitializeComponent();
			Init();
		}
		
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			Redraw(pe.Graphics);
		}
		
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			status = BtnStatus.MouseOver;
			Invalidate();
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			status = BtnStatus.Normal;
			Invalidate();
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// While the pointer stays inside the bounds, a press keeps its Pressed state. Moving
			// outside drops to Normal even if the button is still held.
			if(this.ClientRectangle.Contains(e.Location))
			{
				this.Cursor = System.Windows.Forms.Cursors.Hand;
				if(status!=BtnStatus.Pressed)
				{
					status = BtnStatus.MouseOver;
				}
			}
			else
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				status = BtnStatus.Normal;
			}
			Invalidate();
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			status = BtnStatus.Pressed;
			Invalidate();
		}
		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// On release the state goes back to hover or normal, depending on where the pointer is
			// at that moment.
			if(this.ClientRectangle.Contains(e.Location))
			{
				this.Cursor = System.Windows.Forms.Cursors.Hand;
				status = BtnStatus.MouseOver;
			}
			else
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				status = BtnStatus.Normal;
			}
			Invalidate();
			Invalidate();
		}
		
		private void Init()
		{
			// With user painting, full painting in WM_PAINT and double buffering, `Redraw` paints
			// every pixel without flicker. `SupportsTransparentBackColor` must be set before
			// `BackColor` becomes `Transparent`, or WinForms rejects that colour.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.Selectable, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			this.BackColor = Color.Transparent;
		}
		
		public bool isChecked {
			get {return _isChecked;}
			set {
				// Goes through `Checked`, so siblings are cleared and `CheckedChanged` fires just
				// as for a direct `Checked` assignment.
				if(value != _isChecked)
				{
					Checked = value;
				}
			}
		}
		
		private bool _isSignal;
		public bool isSignal {
			get {return _isSignal;}
			set
			{
				if(value != _isSignal)
				{
					_isSignal = value;
					Invalidate();
					// `Update` paints at once instead of waiting for the next paint message.
					Update();
				}
			}
		}

		public Image nosignal_checked {get;set;}
		public Image nosignal_unchecked {get;set;}
		public Image signal_checked {get;set;}
		public Image signal_unchecked {get;set;}

		private void Redraw(Graphics g)
		{
			Rectangle rect = ClientRectangle;
			// `DrawRectangle` covers width+1 by height+1 pixels, so shrinking by one keeps the
			// right and bottom border edges inside the client area.
			rect.Width -= 1;
			rect.Height -= 1;
			if(this._isSignal)
			{
				if(this._isChecked)
				{
					if(signal_checked != null)
					{
						g.DrawImage(signal_checked, rect);
					}
					else
					{
						g.FillRectangle(normalBrush, rect);
						g.DrawRectangle(borderPen, rect);
					}
				}
				else
				{
					if(signal_unchecked != null)
					{
						g.DrawImage(signal_unchecked, rect);
					}
					else
					{
						g.FillRectangle(normalBrush, rect);
						g.DrawRectangle(borderPen, rect);
					}
				}
			}
			else
			{
				if(this._isChecked)
				{
					if(nosignal_checked != null)
					{
						g.DrawImage(nosignal_checked, rect);
					}
					else
					{
						g.FillRectangle(normalBrush, rect);
						g.DrawRectangle(borderPen, rect);
					}
				}
				else
				{
					if(nosignal_unchecked != null)
					{
						g.DrawImage(nosignal_unchecked, rect);
					}
					else
					{
						g.FillRectangle(normalBrush, rect);
						g.DrawRectangle(borderPen, rect);
					}
				}
			}
			
			if(status == BtnStatus.MouseOver)
			{
				FillRoundedRect(g, rect, overBrush);
			}
			else if(status == BtnStatus.Pressed)
			{
				FillRoundedRect(g, rect, pressedBrush);
			}
		}
		
		private void FillRoundedRect(Graphics g, Rectangle rect, Brush brush)
		{
			// The overlay's corners use `_CornerRadius` (5 by default). The returned path is
			// disposed right after filling.
			solvaTor.RoundRectangle rr = new solvaTor.RoundRectangle(rect, _CornerRadius);
			using(GraphicsPath gp = rr.ToGraphicsBezierPath())
			{
				g.FillPath(brush, gp);
			}
		}
				
		public int CornerRadius
		{
			get {return _CornerRadius;}
			set {_CornerRadius = value;}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// The first click checks the control. Further clicks on the checked control leave it
			// checked and raise `Actived`.
			if(!this.Checked)
			{
				this.Checked = true;
			}
			else
			{
				if(Actived != null)
				{
					Actived(this, EventArgs.Empty);
				}
			}
		}

		private void UnCheckOtherRdoBox()
		{
			// Only direct siblings are touched. Their field is cleared without going through
			// `Checked`, so they raise no `CheckedChanged`.
			Control cntrl = this.Parent;
			if(cntrl != null && cntrl.HasChildren)
			{
				foreach(Control c in cntrl.Controls)
				{
					if(c == this)
					{
						continue;
					}
					else if(c is RdoSignal)
					{
						RdoSignal rdo = c as RdoSignal;
						rdo._isChecked = false;
						rdo.Invalidate();
						rdo.Update();
					}
				}
			}
		}
		/// <summary>
		/// Checks the control and clears its siblings without raising `CheckedChanged`; calling it
		/// on a control that is already checked does nothing.
		/// </summary>
		public void Check()
		{
			if(this._isChecked)
			{
				return;
			}
			UnCheckOtherRdoBox();
			this._isChecked = true;
			Invalidate();
			Update();
		}
		public void Uncheck()
		{
			if(!this._isChecked)
			{
				return;
			}
			this._isChecked = false;
			Invalidate();
			Update();
		}
		/// <summary>
		/// Sets the state silently, with no event. Siblings are cleared only when checking, and an
		/// unchanged value does nothing.
		/// </summary>
		public void UpdateCheck(bool check)
		{
			if(check != this._isChecked)
			{
				if(check)
				{
					UnCheckOtherRdoBox();
				}
				this._isChecked = check;
				Invalidate();
				Update();
			}
		}

		public bool Checked
		{
			get {return this._isChecked;}
			set
			{
				if(value == true)
				{
					// Siblings are cleared even when this control is already checked.
					UnCheckOtherRdoBox();
				}
				// Keeps the previous value so that `CheckedChanged` fires, after the repaint, only
				// when the state really changed.
				bool NeedEvent = this._isChecked;
				this._isChecked = value;
				Invalidate();
				Update();
				if(NeedEvent != this._isChecked)
				{
					if(CheckedChanged != null)
					{
						CheckedChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public delegate field that the click handler invokes when the control is already
		/// checked.
		/// </summary>
		public System.EventHandler Actived;
		public event System.EventHandler<System.EventArgs> CheckedChanged;
		protected override void Dispose(bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
