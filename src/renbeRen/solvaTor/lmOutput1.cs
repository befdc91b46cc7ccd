/*
 * Edits one output's mixing levels and limiter settings, which are held in an lmOutputBase object.
 * Four PNP sliders each carry a level and a phase flag, four more sliders set limiter values, and
 * a selector sets the limiter mode. Each change event is routed by sender to one property of the
 * bound output. When the shared modules object has AUX linkage on and the bound output is aux1 or
 * aux2, the same change is also written to the other AUX. BindingOutputBase must run before any
 * user change, and InitUIFormData copies the bound values back into the controls.
 */
using System;
using System.Windows.Forms;
using renleTec;
using norviNo;

namespace renbeRen.solvaTor
{
  public class lmOutput1 : UserControl
  {
    private lmOutputBase _output;
    /// <summary>
    /// Shared instance that holds aux1, aux2 and the linkage flag checked on every change.
    /// </summary>
    private lmModules modules = lmModules.GetInstance();

    public lmOutput1()
    {
      InitializeComponent();
      Init();
    }

    /// <summary>
    /// Runs from the constructor right after InitializeComponent, so the sliders already exist; it
    /// sets display ranges only, not values.
    /// </summary>
    private void Init()
    {
      //设置最大最小的刻度值
      //设置pnp滑条
      lmSliderPNP1.SetScale(2);
      lmSliderPNP2.SetScale(2);
      lmSliderPNP3.SetScale(2);
      lmSliderPNP4.SetScale(2);
      //tl滑条
      lmSliderTL1.SetLabel("dBu");
      //这个设置最大值没意义，只要不出声就可以把最大值设的离默认值远些，不必纠结大小。调大对Limit效果也无影响
      lmSliderTL1.SetMinAndMax(-36, 14);
    }

    /// <summary>
    /// Only stores the reference; the controls are refreshed only when InitUIFormData is called.
    /// </summary>
    public void BindingOutputBase(lmOutputBase output)
    {
      _output = output;
    }

    /// <summary>
    /// All sliders share SliderValueChanged, and the PNP sliders also share PhaseValueChanged, so
    /// the handlers identify the source only by sender.
    /// </summary>
    private void lmOutput1_Load(object sender, EventArgs e)
    {
      //注册pnp控件事件
      lmSliderPNP1.RegisterSliderValueChangedHandler(SliderValueChanged);
      lmSliderPNP1.RegisterPhaseValueChangedHandler(PhaseValueChanged);
      lmSliderPNP2.RegisterSliderValueChangedHandler(SliderValueChanged);
      lmSliderPNP2.RegisterPhaseValueChangedHandler(PhaseValueChanged);
      lmSliderPNP3.RegisterSliderValueChangedHandler(SliderValueChanged);
      lmSliderPNP3.RegisterPhaseValueChangedHandler(PhaseValueChanged);
      lmSliderPNP4.RegisterSliderValueChangedHandler(SliderValueChanged);
      lmSliderPNP4.RegisterPhaseValueChangedHandler(PhaseValueChanged);
      //注册滑条事件
      lmSliderTL1.RegisterEventHandler(SliderValueChanged);
      lmSliderAT1.RegisterEventHandler(SliderValueChanged);
      lmSliderRT1.RegisterEventHandler(SliderValueChanged);
      lmSliderRatio1.RegisterEventHandler(SliderValueChanged);
      //注册DMode控件事件
      lmModeSelect1.RegisterDMChangedHandler(ModeChanged);
    }

    //当混音模式被改变时执行
    public void ModeChanged(object sender, EventArgs e)
    {
      // The mode is written to the bound output first, then copied from it to the other AUX.
      ModeSelectEventArgs args = e as ModeSelectEventArgs;
      _output.lm = args.mode;
      //处理混音的联动问题
      //这里只处理Output类型为AUX类型的输出的混音模式的联动
      if (modules.auxIsLinkage && this.anotherAUX != null)
      {
        this.anotherAUX.lm = _output.lm;
      }
    }

    public void SliderValueChanged(object sender, EventArgs e)
    {
      lmSliderValueEventArgs args = e as lmSliderValueEventArgs;
      // One Int16 value serves all eight sliders, and the branch decides which property it lands
      // in. Example: linkage is on, the bound output is aux1 and PNP2 moves to 5, so aux1.micLevel
      // and aux2.micLevel both become 5. If the output is neither AUX, anotherAUX is null and only
      // this output changes.
      Int16 val = args._value;

      if (sender.Equals(lmSliderPNP1))
      {
        _output.musicLevel = val;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.musicLevel = val;
        }
      }
      else if (sender.Equals(lmSliderPNP2))
      {
        _output.micLevel = val;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.micLevel = val;
        }
      }
      else if (sender.Equals(lmSliderPNP3))
      {
        _output.echoLevel = val;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.echoLevel = val;
        }
      }
      else if (sender.Equals(lmSliderPNP4))
      {
        _output.reverbLevel = val;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.reverbLevel = val;
        }
      }
      else if (sender.Equals(lmSliderTL1))
      {
        _output.al = val;
        //处理联动问题
        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.al = val;
        }
      }
      else if (sender.Equals(lmSliderAT1))
      {
        _output.at = val;
        //处理联动问题
        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.at = val;
        }
      }
      else if (sender.Equals(lmSliderRT1))
      {
        _output.rt = val;
        //处理联动问题
        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.rt = val;
        }
      }
      else if (sender.Equals(lmSliderRatio1))
      {
        _output.lr = val;
        //处理联动问题
        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.lr = val;
        }
      }
    }

    public void PhaseValueChanged(object sender, EventArgs e)
    {
      // Only the four PNP sliders have phase flags; any other sender leaves everything unchanged.
      lmPhaseValueEventArgs args = e as lmPhaseValueEventArgs;
      bool phase = args._phase;

      if (sender.Equals(lmSliderPNP1))
      {
        _output.musicLevelPhase = phase;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.musicLevelPhase = phase;
        }
      }
      else if (sender.Equals(lmSliderPNP2))
      {
        _output.micLevelPhase = phase;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.micLevelPhase = phase;
        }
      }
      else if (sender.Equals(lmSliderPNP3))
      {
        _output.echoLevelPhase = phase;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.echoLevelPhase = phase;
        }
      }
      else if (sender.Equals(lmSliderPNP4))
      {
        _output.reverbLevelPhase = phase;

        if (modules.auxIsLinkage && anotherAUX != null)
        {
          anotherAUX.reverbLevelPhase = phase;
        }
      }
    }

    public void InitUIFormData()
    {
      // Levels and phases are set first, then the limiter slider positions from al, at, rt and lr,
      // then the mode from lm.
      UpdateLevelParams();
      lmSliderTL1.currIndex = _output.al;
      lmSliderAT1.currIndex = _output.at;
      lmSliderRT1.currIndex = _output.rt;
      lmSliderRatio1.currIndex = _output.lr;
      lmModeSelect1.dMode = _output.lm;
    }

    /// <summary>
    /// Can be called alone to refresh just the level sliders and their enabled state.
    /// </summary>
    public void UpdateLevelParams()
    {
      lmSliderPNP1.phase = _output.musicLevelPhase;
      lmSliderPNP1.value = _output.musicLevel;

      lmSliderPNP2.phase = _output.micLevelPhase;
      lmSliderPNP2.value = _output.micLevel;

      lmSliderPNP3.phase = _output.echoLevelPhase;
      lmSliderPNP3.value = _output.echoLevel;

      lmSliderPNP4.phase = _output.reverbLevelPhase;
      lmSliderPNP4.value = _output.reverbLevel;

      // When the output is in auto mode, the four level sliders are disabled: they still show
      // their values but take no user input.
      bool isEnabled = !(_output.isAutoMode);
      lmSliderPNP1.Enabled = isEnabled;
      lmSliderPNP2.Enabled = isEnabled;
      lmSliderPNP3.Enabled = isEnabled;
      lmSliderPNP4.Enabled = isEnabled;
    }

    //得到另外一路的AUX对象
    public lmOutputBase anotherAUX
    {
      get
      {
        // Compared with ==: aux1 yields aux2, aux2 yields aux1, and any other output yields null,
        // so linkage never applies to it.
        if (_output == modules.aux1)
        {
          return modules.aux2;
        }
        else if (_output == modules.aux2)
        {
          return modules.aux1;
        }

        return null;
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
    /// The top panel holds PNP1 to PNP4 beside the Music, MIC, Echo and Reverb labels, matching the
    /// properties their handlers write. The lower panel, at y 119, holds the limit level, attack,
    /// release and ratio sliders and the mode selector.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel2 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
      this.lmModeSelect1 = new renbeRen.solvaTor.lmDModeSelect();
      this.labelLL = new System.Windows.Forms.Label();
      this.lmSliderRatio1 = new renbeRen.solvaTor.lmSliderRatio();
      this.labelAT = new System.Windows.Forms.Label();
      this.lmSliderRT1 = new renbeRen.solvaTor.lmSliderRT();
      this.labelLR = new System.Windows.Forms.Label();
      this.lmSliderAT1 = new renbeRen.solvaTor.lmSliderAT();
      this.labelLM = new System.Windows.Forms.Label();
      this.lmSliderTL1 = new renbeRen.solvaTor.lmSliderTL();
      this.labelRT = new System.Windows.Forms.Label();
      this.panel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
      this.lmSliderPNP4 = new renbeRen.solvaTor.lmSliderPNP();
      this.labelMusicLevel = new System.Windows.Forms.Label();
      this.lmSliderPNP3 = new renbeRen.solvaTor.lmSliderPNP();
      this.labelMICLevel = new System.Windows.Forms.Label();
      this.lmSliderPNP2 = new renbeRen.solvaTor.lmSliderPNP();
      this.labelReverbLevel = new System.Windows.Forms.Label();
      this.lmSliderPNP1 = new renbeRen.solvaTor.lmSliderPNP();
      this.labelEchoLevel = new System.Windows.Forms.Label();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel2.Controls.Add(this.lmModeSelect1);
      this.panel2.Controls.Add(this.labelLL);
      this.panel2.Controls.Add(this.lmSliderRatio1);
      this.panel2.Controls.Add(this.labelAT);
      this.panel2.Controls.Add(this.lmSliderRT1);
      this.panel2.Controls.Add(this.labelLR);
      this.panel2.Controls.Add(this.lmSliderAT1);
      this.panel2.Controls.Add(this.labelLM);
      this.panel2.Controls.Add(this.lmSliderTL1);
      this.panel2.Controls.Add(this.labelRT);
      this.panel2.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
      this.panel2.Location = new System.Drawing.Point(1, 119);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(294, 132);
      this.panel2.TabIndex = 8;
      // 
      // lmModeSelect1
      // 
      this.lmModeSelect1.dMode = renleTec.lmMode.Fast;
      this.lmModeSelect1.Location = new System.Drawing.Point(97, 104);
      this.lmModeSelect1.Name = "lmModeSelect1";
      this.lmModeSelect1.Size = new System.Drawing.Size(181, 25);
      this.lmModeSelect1.TabIndex = 16;
      // 
      // labelLL
      // 
      this.labelLL.AutoSize = true;
      this.labelLL.Location = new System.Drawing.Point(4, 9);
      this.labelLL.Name = "labelLL";
      this.labelLL.Size = new System.Drawing.Size(71, 12);
      this.labelLL.TabIndex = 8;
      this.labelLL.Text = "Limit Level";
      // 
      // lmSliderRatio1
      // 
      this.lmSliderRatio1.currIndex = ((short)(0));
      this.lmSliderRatio1.Location = new System.Drawing.Point(91, 76);
      this.lmSliderRatio1.Name = "lmSliderRatio1";
      this.lmSliderRatio1.Size = new System.Drawing.Size(193, 23);
      this.lmSliderRatio1.TabIndex = 15;
      // 
      // labelAT
      // 
      this.labelAT.AutoSize = true;
      this.labelAT.Location = new System.Drawing.Point(4, 33);
      this.labelAT.Name = "labelAT";
      this.labelAT.Size = new System.Drawing.Size(71, 12);
      this.labelAT.TabIndex = 9;
      this.labelAT.Text = "Attack Time";
      // 
      // lmSliderRT1
      // 
      this.lmSliderRT1.currIndex = ((short)(0));
      this.lmSliderRT1.Location = new System.Drawing.Point(91, 52);
      this.lmSliderRT1.Name = "lmSliderRT1";
      this.lmSliderRT1.Size = new System.Drawing.Size(201, 23);
      this.lmSliderRT1.TabIndex = 14;
      // 
      // labelLR
      // 
      this.labelLR.AutoSize = true;
      this.labelLR.Location = new System.Drawing.Point(4, 84);
      this.labelLR.Name = "labelLR";
      this.labelLR.Size = new System.Drawing.Size(35, 12);
      this.labelLR.TabIndex = 10;
      this.labelLR.Text = "Ratio";
      // 
      // lmSliderAT1
      // 
      this.lmSliderAT1.currIndex = ((short)(0));
      this.lmSliderAT1.Location = new System.Drawing.Point(91, 28);
      this.lmSliderAT1.Name = "lmSliderAT1";
      this.lmSliderAT1.Size = new System.Drawing.Size(193, 23);
      this.lmSliderAT1.TabIndex = 13;
      // 
      // labelLM
      // 
      this.labelLM.AutoSize = true;
      this.labelLM.Location = new System.Drawing.Point(4, 109);
      this.labelLM.Name = "labelLM";
      this.labelLM.Size = new System.Drawing.Size(65, 12);
      this.labelLM.TabIndex = 10;
      this.labelLM.Text = "Limit Mode";
      // 
      // lmSliderTL1
      // 
      this.lmSliderTL1.currIndex = ((short)(0));
      this.lmSliderTL1.Location = new System.Drawing.Point(91, 4);
      this.lmSliderTL1.Name = "lmSliderTL1";
      this.lmSliderTL1.Size = new System.Drawing.Size(193, 23);
      this.lmSliderTL1.TabIndex = 12;
      // 
      // labelRT
      // 
      this.labelRT.AutoSize = true;
      this.labelRT.Location = new System.Drawing.Point(4, 57);
      this.labelRT.Name = "labelRT";
      this.labelRT.Size = new System.Drawing.Size(77, 12);
      this.labelRT.TabIndex = 11;
      this.labelRT.Text = "Release Time";
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.Controls.Add(this.lmSliderPNP4);
      this.panel1.Controls.Add(this.labelMusicLevel);
      this.panel1.Controls.Add(this.lmSliderPNP3);
      this.panel1.Controls.Add(this.labelMICLevel);
      this.panel1.Controls.Add(this.lmSliderPNP2);
      this.panel1.Controls.Add(this.labelReverbLevel);
      this.panel1.Controls.Add(this.lmSliderPNP1);
      this.panel1.Controls.Add(this.labelEchoLevel);
      this.panel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
      this.panel1.Location = new System.Drawing.Point(1, 1);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(294, 115);
      this.panel1.TabIndex = 8;
      // 
      // lmSliderPNP4
      // 
      this.lmSliderPNP4.Location = new System.Drawing.Point(90, 86);
      this.lmSliderPNP4.Name = "lmSliderPNP4";
      this.lmSliderPNP4.phase = false;
      this.lmSliderPNP4.Size = new System.Drawing.Size(200, 21);
      this.lmSliderPNP4.TabIndex = 7;
      this.lmSliderPNP4.value = 0;
      // 
      // labelMusicLevel
      // 
      this.labelMusicLevel.AutoSize = true;
      this.labelMusicLevel.Location = new System.Drawing.Point(4, 13);
      this.labelMusicLevel.Name = "labelMusicLevel";
      this.labelMusicLevel.Size = new System.Drawing.Size(71, 12);
      this.labelMusicLevel.TabIndex = 0;
      this.labelMusicLevel.Text = "Music Level";
      // 
      // lmSliderPNP3
      // 
      this.lmSliderPNP3.Location = new System.Drawing.Point(90, 59);
      this.lmSliderPNP3.Name = "lmSliderPNP3";
      this.lmSliderPNP3.phase = false;
      this.lmSliderPNP3.Size = new System.Drawing.Size(200, 21);
      this.lmSliderPNP3.TabIndex = 6;
      this.lmSliderPNP3.value = 0;
      // 
      // labelMICLevel
      // 
      this.labelMICLevel.AutoSize = true;
      this.labelMICLevel.Location = new System.Drawing.Point(4, 39);
      this.labelMICLevel.Name = "labelMICLevel";
      this.labelMICLevel.Size = new System.Drawing.Size(59, 12);
      this.labelMICLevel.TabIndex = 1;
      this.labelMICLevel.Text = "MIC Level";
      // 
      // lmSliderPNP2
      // 
      this.lmSliderPNP2.Location = new System.Drawing.Point(90, 34);
      this.lmSliderPNP2.Name = "lmSliderPNP2";
      this.lmSliderPNP2.phase = false;
      this.lmSliderPNP2.Size = new System.Drawing.Size(200, 21);
      this.lmSliderPNP2.TabIndex = 5;
      this.lmSliderPNP2.value = 0;
      // 
      // labelReverbLevel
      // 
      this.labelReverbLevel.AutoSize = true;
      this.labelReverbLevel.Location = new System.Drawing.Point(4, 91);
      this.labelReverbLevel.Name = "labelReverbLevel";
      this.labelReverbLevel.Size = new System.Drawing.Size(77, 12);
      this.labelReverbLevel.TabIndex = 2;
      this.labelReverbLevel.Text = "Reverb Level";
      // 
      // lmSliderPNP1
      // 
      this.lmSliderPNP1.Location = new System.Drawing.Point(90, 9);
      this.lmSliderPNP1.Name = "lmSliderPNP1";
      this.lmSliderPNP1.phase = false;
      this.lmSliderPNP1.Size = new System.Drawing.Size(200, 21);
      this.lmSliderPNP1.TabIndex = 4;
      this.lmSliderPNP1.value = 0;
      // 
      // labelEchoLevel
      // 
      this.labelEchoLevel.AutoSize = true;
      this.labelEchoLevel.Location = new System.Drawing.Point(4, 65);
      this.labelEchoLevel.Name = "labelEchoLevel";
      this.labelEchoLevel.Size = new System.Drawing.Size(65, 12);
      this.labelEchoLevel.TabIndex = 3;
      this.labelEchoLevel.Text = "Echo Level";
      // 
      // lmOutput1
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Name = "lmOutput1";
      this.Size = new System.Drawing.Size(296, 254);
      this.Load += new System.EventHandler(this.lmOutput1_Load);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    public lmDModeSelect lmModeSelect1;
    public lmSliderRatio lmSliderRatio1;
    public lmSliderRT lmSliderRT1;
    public lmSliderAT lmSliderAT1;
    public lmSliderTL lmSliderTL1;
    public lmSliderPNP lmSliderPNP4;
    public lmSliderPNP lmSliderPNP3;
    public lmSliderPNP lmSliderPNP2;
    public lmSliderPNP lmSliderPNP1;
    private Label labelRT;
    private Label labelLL;
    private Label labelLM;
    private Label labelLR;
    private Label labelAT;
    private Label labelEchoLevel;
    private Label labelReverbLevel;
    private Label labelMICLevel;
    private Label labelMusicLevel;
    private renbeRen.solvaTor.Controls.lmPanelWithLabel panel1;
    private renbeRen.solvaTor.Controls.lmPanelWithLabel panel2;
  }
}
