/*
 * Lets the user pick the filter type of a bound lmEQ object: peaking, low shelf or high shelf,
 * using three stacked image buttons. BindingEQ stores the EQ and redraws the buttons. A click maps
 * the button to a type and writes it through the type property, which also redraws the buttons.
 * The registered change handler is raised only when the type actually changed. The click reads
 * _eq.type directly, so BindingEQ is expected to run before the user clicks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace renbeRen.solvaTor
{
  public class lmEQTypeSelect : UserControl
  {
    /// <summary>
    /// Stays null until BindingEQ runs.
    /// </summary>
    private lmEQ.lmEQ _eq;
    /// <summary>
    /// Built up by RegisterEQTypeChangedHandler and invoked with this control as sender and
    /// EventArgs.Empty.
    /// </summary>
    private EventHandler EQTypeChangedHandler;
    private static Color selectedColor = Color.LightGreen;
    private static Color normalColor = Color.LightGray;

    public lmEQTypeSelect()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Each event uses one shared handler for all three buttons, so button_Click tells them apart
    /// by sender.
    /// </summary>
    private void lmEQTypeSelect_Load(object sender, EventArgs e)
    {
      buttonP.Click += button_Click;
      buttonLS.Click += button_Click;
      buttonHS.Click += button_Click;

      buttonP.MouseEnter += button_MouseEnter;
      buttonLS.MouseEnter += button_MouseEnter;
      buttonHS.MouseEnter += button_MouseEnter;

      buttonP.MouseLeave += button_MouseLeave;
      buttonLS.MouseLeave += button_MouseLeave;
      buttonHS.MouseLeave += button_MouseLeave;

      buttonP.MouseMove += button_MouseMove;
      buttonLS.MouseMove += button_MouseMove;
      buttonHS.MouseMove += button_MouseMove;

      buttonP.MouseDown += button_MouseDown;
      buttonLS.MouseDown += button_MouseDown;
      buttonHS.MouseDown += button_MouseDown;
    }

    private void button_MouseLeave(object sender, EventArgs e)
    {
    }

    private void button_MouseDown(object sender, MouseEventArgs e)
    {
    }

    private void button_MouseMove(object sender, MouseEventArgs e)
    {

    }

    private void button_MouseEnter(object sender, EventArgs e)
    {
    }

    public void BindingEQ(lmEQ.lmEQ eq)
    {
      _eq = eq;
      UpdateBtnBackColor();
    }

    public void RegisterEQTypeChangedHandler(EventHandler handler)
    {
      EQTypeChangedHandler += handler;
    }

    /// <summary>
    /// Adds the handler to all three buttons, so the caller hears when any of them gains focus;
    /// RemoveGotFocusHandler takes an equal delegate off all three.
    /// </summary>
    public void RegisterGotFocusHandler(EventHandler handler)
    {
      buttonP.GotFocus += handler;
      buttonLS.GotFocus += handler;
      buttonHS.GotFocus += handler;
    }

    public void RemoveGotFocusHandler(EventHandler handler)
    {
      buttonP.GotFocus -= handler;
      buttonLS.GotFocus -= handler;
      buttonHS.GotFocus -= handler;
    }

    private void button_Click(object sender, EventArgs e)
    {
      // If the sender matches no button, the type stays Peaking.
      lmEQ.lmEQType eqType = lmEQ.lmEQType.Peaking;

      if (sender.Equals(buttonP))
      {
        eqType = lmEQ.lmEQType.Peaking;
      }
      else if (sender.Equals(buttonLS))
      {
        eqType = lmEQ.lmEQType.LowShelf;
      }
      else if (sender.Equals(buttonHS))
      {
        eqType = lmEQ.lmEQType.HighShelf;
      }

      // The old type is read before the setter overwrites it. Example: the EQ is at LowShelf and
      // buttonP is clicked, so old is LowShelf, new is Peaking and the handler fires. A second
      // click on buttonP finds Peaking both times and raises nothing, but the images are still
      // redrawn.
      lmEQ.lmEQType oldEqType = _eq.type;
      this.type = eqType;

      if (oldEqType != eqType && EQTypeChangedHandler != null)
      {
        EQTypeChangedHandler(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// With no EQ bound, setting does nothing and reading returns Peaking.
    /// </summary>
    public lmEQ.lmEQType type
    {
      set
      {
        if (_eq != null)
        {
          _eq.type = value;
          UpdateBtnBackColor();
        }
      }
      get
      {
        if (_eq != null)
        {
          return _eq.type;
        }
        else
        {
          return lmEQ.lmEQType.Peaking;
        }
      }
    }

    /// <summary>
    /// Gives the button for the current type its checked image and the other two their unchecked
    /// images. Both callers reach this only after _eq is set or checked for null.
    /// </summary>
    private void UpdateBtnBackColor()
    {
      if (_eq.type == lmEQ.lmEQType.Peaking)
      {
        buttonP.BackgroundImage = Properties.Resources.PeakChecked;
        buttonLS.BackgroundImage = Properties.Resources.LowShelfUnchecked;
        buttonHS.BackgroundImage = Properties.Resources.HighShelfUnchecked;
      }
      else if (_eq.type == lmEQ.lmEQType.LowShelf)
      {
        buttonP.BackgroundImage = Properties.Resources.PeakUnchecked;
        buttonLS.BackgroundImage = Properties.Resources.LowShelfChecked;
        buttonHS.BackgroundImage = Properties.Resources.HighShelfUnchecked;
      }
      else if (_eq.type == lmEQ.lmEQType.HighShelf)
      {
        buttonP.BackgroundImage = Properties.Resources.PeakUnchecked;
        buttonLS.BackgroundImage = Properties.Resources.LowShelfUnchecked;
        buttonHS.BackgroundImage = Properties.Resources.HighShelfChecked;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Stacks 20 by 13 buttons at y 0, 15 and 31 in a 20 by 45 control. All start unchecked and
    /// flat, borderless and transparent, so only the background image shows.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonHS = new System.Windows.Forms.Button();
      this.buttonLS = new System.Windows.Forms.Button();
      this.buttonP = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // buttonHS
      // 
      this.buttonHS.BackColor = System.Drawing.Color.Transparent;
      this.buttonHS.BackgroundImage = global::renbeRen.Properties.Resources.HighShelfUnchecked;
      this.buttonHS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.buttonHS.FlatAppearance.BorderSize = 0;
      this.buttonHS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.buttonHS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.buttonHS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonHS.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.buttonHS.Location = new System.Drawing.Point(0, 31);
      this.buttonHS.Margin = new System.Windows.Forms.Padding(0);
      this.buttonHS.Name = "buttonHS";
      this.buttonHS.Size = new System.Drawing.Size(20, 13);
      this.buttonHS.TabIndex = 15;
      this.buttonHS.UseVisualStyleBackColor = false;
      // 
      // buttonLS
      // 
      this.buttonLS.BackColor = System.Drawing.Color.Transparent;
      this.buttonLS.BackgroundImage = global::renbeRen.Properties.Resources.LowShelfUnchecked;
      this.buttonLS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.buttonLS.FlatAppearance.BorderSize = 0;
      this.buttonLS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.buttonLS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.buttonLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonLS.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.buttonLS.Location = new System.Drawing.Point(0, 15);
      this.buttonLS.Margin = new System.Windows.Forms.Padding(0);
      this.buttonLS.Name = "buttonLS";
      this.buttonLS.Size = new System.Drawing.Size(20, 13);
      this.buttonLS.TabIndex = 15;
      this.buttonLS.UseVisualStyleBackColor = false;
      // 
      // buttonP
      // 
      this.buttonP.BackColor = System.Drawing.Color.Transparent;
      this.buttonP.BackgroundImage = global::renbeRen.Properties.Resources.PeakUnchecked;
      this.buttonP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.buttonP.FlatAppearance.BorderSize = 0;
      this.buttonP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.buttonP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.buttonP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonP.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.buttonP.Location = new System.Drawing.Point(0, 0);
      this.buttonP.Margin = new System.Windows.Forms.Padding(0);
      this.buttonP.Name = "buttonP";
      this.buttonP.Size = new System.Drawing.Size(20, 13);
      this.buttonP.TabIndex = 15;
      this.buttonP.UseVisualStyleBackColor = false;
      // 
      // lmEQTypeSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.buttonHS);
      this.Controls.Add(this.buttonLS);
      this.Controls.Add(this.buttonP);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "lmEQTypeSelect";
      this.Size = new System.Drawing.Size(20, 45);
      this.Load += new System.EventHandler(this.lmEQTypeSelect_Load);
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private Button buttonP;
    private Button buttonLS;
    private Button buttonHS;
  }
}
