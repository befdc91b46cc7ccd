/*
 * Main window of an audio effect controller: on load it binds the caption, loads the language
 * dictionary, wires the three volume sliders, starts audio analysis and a serial-port server, then
 * selects the first module page. Module pages are child forms created on first display, embedded
 * in panelModule, and kept for the life of the window; each gets the shared EQPanel, which is
 * rebound to that page's module every time the page is shown again. The communication service
 * singleton reports progress, connection results and device loss through three callbacks
 * registered in the constructor, and each callback re-enters on the UI thread before it touches
 * controls. A successful connect refreshes every page created so far from the singleton module
 * data, and can switch the window into a keyboard-lock mode that forces the System page and
 * disables the selector and the volume and language controls.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using renbeRen.solvaTor.Controls;
using renbeRen.Win32;
using renbeRen.AudioAnalysis;
using norviNo;

namespace renbeRen
{
    public partial class FormMain : Form
    {
        /*------------------------------------------------------------------------------
        |                                                常数
        ------------------------------------------------------------------------------*/
        public const int WM_USER = 0x0400;

        /// <summary>
        /// Custom window message id, 0x0400 + 1024 = 0x0800 (2048); WndProc acts only on this id.
        /// </summary>
        private const int WM_SP_CLIENT = WM_USER + 1024;  // 串口通信客户端发来的消息
        /// <summary>
        /// wParam value that WndProc treats as success; a WM_SP_CLIENT message with any other
        /// wParam is ignored.
        /// </summary>
        private const int SUCCESS_MESSAGE = 1;            // 串口通信客户端发来的消息：成功消息


        /*------------------------------------------------------------------------------
        |                                                UI 窗体
        ------------------------------------------------------------------------------*/
        private FormMusic formMusic;
        /// <summary>
        /// Each page form stays null until its page is first shown, so every loop that updates
        /// pages (language, data refresh, activity flags, FFT status) skips the null ones.
        /// </summary>
        private FormMusicDEQ formMusicDEQ;
        private FormMIC formMIC;
        private FormMICDEQ formMICDEQ;
        private FormEffect formEffect;
        /// <summary>
        /// Declared as FormOutput but assigned a FormMainOutput in InitMainOutput, so main and
        /// surround output pages are reached through the same FormOutput members.
        /// </summary>
        private FormOutput formMainOutput;
        private FormOutput formSUROutput;
        /// <summary>
        /// Hold FormAUX1 and FormAUX2 instances; both also report AUX linkage changes to
        /// AUXLinkageChanged.
        /// </summary>
        private FormAUX formAUX1;
        private FormAUX formAUX2;
        private FormSystem formSystem;
        /// <summary>
        /// Progress window shared by connect, mode-call and download; created on first use and
        /// redisplayed with ShowInfo afterwards, never set back to null.
        /// </summary>
        private FormShowInfo formShowInfo;


        /*------------------------------------------------------------------------------
        |                                                私有变量
        ------------------------------------------------------------------------------*/
        private int clientHeight;
        /// <summary>
        /// Both heights are captured once in InitHeight from the designer layout; clientHeight is
        /// the client height not taken by EQPanel minus 18, and tabcontrolDefHeight is
        /// panelModule's height for every page except System.
        /// </summary>
        private int tabcontrolDefHeight;
        private lmEQ.lmEQData eqData = lmEQ.lmEQData.GetInstance();
        /// <summary>
        /// Non-null after the first InitHook, including after RemoveHook, so InitHook installs the
        /// hook at most once per window.
        /// </summary>
        private KeyboardHookLib _keyboardHook;
        /// <summary>
        /// Set together with the selector lock in SetInputKeyLockPasswordMode; tabControl_Selecting
        /// cancels selection while it is true.
        /// </summary>
        private bool disallowChangedTabcontrolSelect;
        /// <summary>
        /// Process-wide singletons obtained through GetInstance; other parts of the program read
        /// and write the same objects.
        /// </summary>
        private renleTec.lmResource resource = renleTec.lmResource.GetInstance();
        private renleTec.lmModules modules = renleTec.lmModules.GetInstance();
        private lmComm.lmCommService commSvc = lmComm.lmCommService.GetInstance();
        private AudioAnalysis.AudioAnalysis audioAnalysis = AudioAnalysis.AudioAnalysis.GetInstance();
        /// <summary>
        /// Cleared after the first success message in WndProc and never set back in this class, so
        /// later success messages do not reconnect.
        /// </summary>
        private bool isFirstSPClientMsg = true;


        public FormMain()
        {
            this.BackColor = renbeRen.solvaTor.SkinManager.CurrentSkin.ThemeColor;
            // InitializeComponent has to run before InitHeight, which reads the sizes of EQPanel
            // and panelModule that the designer sets.
            InitializeComponent();

            // With the designer client height 720 and EQPanel height 400, clientHeight = 720 - 400
            // - 18 = 302 and tabcontrolDefHeight = 258.
            InitHeight();

            // These callbacks can arrive on a non-UI thread; each handler below checks
            // InvokeRequired and re-queues itself before touching controls.
            commSvc.RegisterOutputInfoHandler(new OutputInfoHandler(CommOutputInfoHandler));
            commSvc.RegisterConnectEnd(new ConnectEndHandler(ConnectEndHandler));
            commSvc.RegisterOfflineHandler(new OfflineHandler(OfflineHandler));
        }

        /// <summary>
        /// Startup order is caption, language, volume, analysis, serial server, then the first
        /// page, so the page is built after the dictionary and volume data are in place.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            this.lmCaption1.BindMainForm(this);
            // Called with no device type here; InitUIFormData calls it again after each successful
            // connect.
            this.UpdateCaptionText();

            this.InitLanguage();
            // No page forms exist yet at this point, so only this form, the connect button and the
            // selector are translated.
            this.UpdateLanguage();              // 对主窗体进行语言包加载

            // Sets the slider maximums and subscribes VolumeValueChanged before copying the stored
            // volumes into the sliders.
            this.InitVolume();                  // 绑定“音量滑动条”值改变的响应函数

            audioAnalysis.Init();
            audioAnalysis.BindEQPanel(this);
            // Analysis is started here and stopped in FormMain_FormClosing; BindEQPanel receives
            // this form rather than the panel itself.
            audioAnalysis.Start();

            // Load runs after the window handle exists, so StartSerialPortServer can pass a valid
            // this.Handle.
            this.StartSerialPortServer();

            // Display is reached only through the selector's change handler; the designer sets the
            // index to -1, so assigning 0 (Music) is a change that shows the first page.
            lmModuleSelect.SelectedIndex = 0;   // 准备显示UI参数
        }

        /// <summary>
        /// Hides the window first, then stops analysis and the communication service; the close is
        /// never cancelled.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            audioAnalysis.Stop();
            commSvc.StopService();
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Keeps EQPanel filling the height below the upper panels; at client height 820 it
            // becomes 820 - 302 - 18 = 500.
            this.EQPanel.Height = this.ClientRectangle.Height - clientHeight - 18;
            // Same height rule as Display: only the System page stretches panelModule to the
            // bottom edge.
            if (lmModuleSelect.SelectedIndex != (int)lmDispItem.System)
            {
                panelModule.Height = tabcontrolDefHeight;
            }
            else
            {
                // panelModule starts at Y 59, so at client height 820 it becomes 820 - 59 - 2 =
                // 759.
                panelModule.Height = this.ClientRectangle.Height - panelModule.Location.Y - 2;
            }
        }

        /*------------------------------------------------------------------------------
        | 2008.12.01
        |------------------------------------------------------------------------------
        | 描述： 启动串口通信服务器端
        \-----------------------------------------------------------------------------*/
        private void StartSerialPortServer()
        {
            // Gives the server class this window's handle; WM_SP_CLIENT messages arriving at this
            // window are handled in WndProc.
            lmComm.SerialPortServer.UpdateMainFormHwnd(this.Handle);        // 注册主窗体的句柄

            // The client process is launched only when StartServer returns true, and it receives
            // the server's listenPort.
            if (lmComm.lmCommService.SPServer.StartServer() == true)   // 启动串口服务器端
            {
                // 启动 SPClient.exe 进程
                lmComm.SerialPortServer.StartSPClientProcess(lmComm.lmCommService.SPServer.listenPort);
            }
        }

        /*------------------------------------------------------------------------------
        | 描述：消息处理
        \-----------------------------------------------------------------------------*/
        protected override void WndProc(ref Message m)
        {
            // Only the first WM_SP_CLIENT message with wParam SUCCESS_MESSAGE starts a connect;
            // every other message skips this block.
            if (isFirstSPClientMsg == true)
            {
                if (m.Msg == WM_SP_CLIENT)
                {
                    if (m.WParam.ToInt32() == SUCCESS_MESSAGE)  // 显示连接成功
                    {
                        // ConnectDeviceHandler queues ConnectDevice with BeginInvoke, so WndProc
                        // returns before the connect begins.
                        this.ConnectDeviceHandler();
                        isFirstSPClientMsg = false;
                    }
                }
            }
            // Runs for every message, handled or not, so normal window processing continues.
            base.WndProc(ref m);
        }

        private void UpdateCaptionText(string deviceType = "")
        {
            String v_tag = "H6 GARDENIA v";
            String assVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            assVer = assVer.Substring(0, assVer.LastIndexOf("."));
            this.Text = v_tag + assVer;
        }
        /// <summary>
        /// Hides Form.Text with new so that every assignment through a FormMain reference also
        /// updates lmCaption1, the caption drawn on this borderless form; assignments through a
        /// Form or Control reference go to base.Text only and leave the caption unchanged.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.lmCaption1.Text = value;
            }
        }

        private void InitHeight()
        {
            // Must run before any resize so that FormMain_Resize can keep the same 18-pixel offset
            // it subtracts here.
            this.clientHeight = this.ClientRectangle.Height - EQPanel.Height - 18;
            this.tabcontrolDefHeight = this.panelModule.Height;
        }


        /*------------------------------------------------------------------------------
        |                                                初始化操作
        ------------------------------------------------------------------------------*/
        private void InitAllForm()
        {
        }

        /*------------------------------------------------------------------------------
        | 日期：2008.07.04
        |------------------------------------------------------------------------------
        | 描述：安装键盘处理钩子
        \-----------------------------------------------------------------------------*/
        private void InitHook()
        {
            // Guarded by the field, so repeated calls do not stack hooks.
            if (_keyboardHook == null)
            {
                _keyboardHook = new KeyboardHookLib();
                // HookKeyPress becomes the callback that decides, key by key, whether the hook
                // library reports the key as handled.
                _keyboardHook.InstallHook(this.HookKeyPress);
            }
        }

        /*------------------------------------------------------------------------------
        | 日期：2008.07.04
        |------------------------------------------------------------------------------
        | 描述：卸载键盘处理钩子
        \-----------------------------------------------------------------------------*/
        private void RemoveHook()
        {
            if (_keyboardHook != null)
            {
                _keyboardHook.UninstallHook();
            }
        }

        /*------------------------------------------------------------------------------
        | 日期：2008.07.04
        |------------------------------------------------------------------------------
        | 描述：拦截指定按键
        \-----------------------------------------------------------------------------*/
        public void HookKeyPress(KeyboardHookLib.HookStruct hookStruct, out bool handle)
        {
            // Starts as not handled, so every key except the matched codes passes through; the Tab
            // check compares vkCode with the Keys.Tab value.
            handle = false;

            // Alt-Tab
            if (hookStruct.vkCode == (int)Keys.Tab)
            {
                handle = true;
            }

            if (hookStruct.vkCode == 0x00040000)
            {
                handle = true;
            }
        }


        /*------------------------------------------------------------------------------
        |                                                语言参数处理
        ------------------------------------------------------------------------------*/
        private void InitLanguage()
        {
            // Runs once at load, before UpdateLanguage first calls LoadDict.
            lmLanguage.ExportLangPackages();

            this.UpdateSelectedLanguageButton();
        }

        private void UpdateSelectedLanguageButton()
        {
            renleTec.lmConfig configData = renleTec.lmConfig.GetInstance();
            // Any default language other than LanguageList[0] shows the ChineseLang image, not
            // only LanguageList[1].
            if (configData.defaultLanguage == configData.LanguageList[0])
            {
                buttonSelectLanguage.BackgroundImage = Properties.Resources.EnglishLang;
            }
            else
            {
                buttonSelectLanguage.BackgroundImage = Properties.Resources.ChineseLang;
            }
        }

        private void buttonSelectLanguage_Click(object sender, EventArgs e)
        {
            renleTec.lmConfig configData = renleTec.lmConfig.GetInstance();
            // Two-way toggle between the first two list entries; a default equal to neither
            // becomes LanguageList[0]. The list needs at least two entries, or indexing [1]
            // throws.
            if (configData.defaultLanguage == configData.LanguageList[0])
            {
                configData.defaultLanguage = configData.LanguageList[1];
            }
            else
            {
                configData.defaultLanguage = configData.LanguageList[0];
            }

            // The button image is updated before the dictionary reload so both follow the new
            // defaultLanguage.
            this.UpdateSelectedLanguageButton();
            this.UpdateLanguage();
        }

        private void UpdateLanguage()
        {
            // LoadDict runs first so every LoadLanguage call below reads the newly selected
            // dictionary.
            lmLanguage.LoadDict();

            // 对主窗体进行语言包加载
            this.LoadLanguage();

            // 对子窗体进行语言包加载
            if (formMusic != null)
            {
                formMusic.LoadLanguage();
            }
            if (formMusicDEQ != null)
            {
                formMusicDEQ.LoadLanguage();
            }
            if (formMIC != null)
            {
                formMIC.LoadLanguage();
            }
            if (formMICDEQ != null)
            {
                formMICDEQ.LoadLanguage();
            }
            if (formEffect != null)
            {
                formEffect.LoadLanguage();
            }
            if (formMainOutput != null)
            {
                formMainOutput.LoadLanguage();
            }
            if (formAUX1 != null)
            {
                formAUX1.LoadLanguage();
            }
            if (formAUX2 != null)
            {
                formAUX2.LoadLanguage();
            }
            if (formSUROutput != null)
            {
                formSUROutput.LoadLanguage();
            }
            if (formSystem != null)
            {
                formSystem.LoadLanguage();
            }

            // 对形成分析区域进行语言包加载
            if (AudioAnalysis.AudioAnalysis.formFFTSetting != null)
            {
                // formFFTSetting is a static member of AudioAnalysis, so it is translated even
                // though no page owns it.
                AudioAnalysis.AudioAnalysis.formFFTSetting.LoadLanguage();
            }
        }

        public void LoadLanguage()
        {
            string errTextBoxName;
            // On failure the out parameter names the control that could not be translated; it is
            // shown above the LoadLanguageFailed text, and the steps below still run.
            if (lmLanguage.LoadLanguage(this, out errTextBoxName) == false)
            {
                MessageBox.Show(errTextBoxName + Environment.NewLine + resource._strDict["LoadLanguageFailed"],
                                resource._strDict["LoadLanguage"],
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            this.UpdateConnectButtonLanguage();       // 更新“连接”按钮语言
            this.btnConnect.UpdateLanguage();       // 加载“连接”按钮语言
            lmModuleSelect.LoadLanguage();
        }

        /*------------------------------------------------------------------------------
        | 更新“连接”按钮语言
        \-----------------------------------------------------------------------------*/
        private void UpdateConnectButtonLanguage()
        {
            if (commSvc.deviceIsConnected == false)
            {

            }
            else
            {
                
            }
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancels the selection change while keyboard-lock mode is on.
            if (disallowChangedTabcontrolSelect == true)
            {
                e.Cancel = true;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // ConnectDevice switches on the current connection state, so this one button both
            // connects and disconnects.
            this.ConnectDevice();
        }

        private void ConnectDeviceHandler()
        {
            norviNo.ConnectHandler connectHandler = new norviNo.ConnectHandler(this.ConnectDevice);
            // BeginInvoke returns at once and runs ConnectDevice later on the UI thread.
            this.BeginInvoke(connectHandler);
        }

        /*------------------------------------------------------------------------------
        | 描述：连接设备
        \-----------------------------------------------------------------------------*/
        private void ConnectDevice()
        {
            // The button is disabled before either branch; the disconnect branch restores it at
            // once, while the connect branch leaves it disabled until ConnectComplete sets
            // connected or disconnected.
            this.btnConnect.State = ConnectState.disable;

            if (commSvc.deviceIsConnected == true)           // 如果是已经连上
            {
                commSvc.Disconnect();
                this.btnConnect.State = ConnectState.disconnected;
            }
            else                                             // 如果是未连接
            {
                // Same create-once pattern as CallDeviceMode and DownloadDataToDevice: the first
                // call creates and shows the window, later calls reuse it through ShowInfo.
                if (formShowInfo == null)
                {
                    formShowInfo = new FormShowInfo();
                    formShowInfo.Show();
                }
                else
                {
                    formShowInfo.ShowInfo();
                }

                // The operation kind is stored on the progress window before StartConnect, and the
                // same value returns later as commProcess in ConnectEndHandler.
                this.formShowInfo.currProcess = lmComm.lmCommProcess.Connect;
                commSvc.StartConnect();
            }
        }

        /*------------------------------------------------------------------------------
        | 2008.11.03
        |------------------------------------------------------------------------------
        | 描述： 呼叫设备运行模式
        \-----------------------------------------------------------------------------*/
        public void CallDeviceMode(object sender, EventArgs e)
        {
            // Does nothing unless a device is connected; StopOnline then runs before the progress
            // window appears and the mode call starts.
            if (commSvc.deviceIsConnected == false)
            {
                return;
            }
            commSvc.StopOnline();

            // Cast with as, so e must be a DeviceModeEventArgs or args.modeIndex throws a
            // NullReferenceException.
            norviNo.DeviceModeEventArgs args = e as norviNo.DeviceModeEventArgs;

            if (formShowInfo == null)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show();
            }
            else
            {
                formShowInfo.ShowInfo();
            }

            formShowInfo.currProcess = lmComm.lmCommProcess.CallDeviceMode;
            commSvc.StartCallDeviceMode(args.modeIndex);
        }

        /*------------------------------------------------------------------------------
        | 2008.11.03
        |------------------------------------------------------------------------------
        | 描述： 下载数据到设备
        \-----------------------------------------------------------------------------*/
        public void DownloadDataToDevice(object sender, EventArgs e)
        {
            // Same guard and StopOnline step as CallDeviceMode; the online state is started again
            // in ConnectComplete when the operation succeeds.
            if (commSvc.deviceIsConnected == false)
            {
                return;
            }
            commSvc.StopOnline();


            if (formShowInfo == null)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show();
            }
            else
            {
                formShowInfo.ShowInfo();
            }

            formShowInfo.currProcess = lmComm.lmCommProcess.DownloadData;
            commSvc.StartDownloadData2Device();
        }

        /*------------------------------------------------------------------------------
        | 描述： 显示处理后面操作结果的回调信息
        | 参数： 
        | 备注： 定义成这种形式是为了便于跨线程调用
        \-----------------------------------------------------------------------------*/
        private void CommOutputInfoHandler(string info)
        {
            // Progress text that arrives before the first connect, mode call or download creates
            // the window is dropped.
            if (formShowInfo == null)
            {
                return;
            }

            // Re-queues itself through BeginInvoke so AppendInfo runs on the UI thread; the comm
            // thread does not wait, and queued messages keep their order.
            if (this.formShowInfo.InvokeRequired)
            {
                OutputInfoHandler OIHandler = new OutputInfoHandler(CommOutputInfoHandler);
                this.BeginInvoke(OIHandler, new object[] { info });
                return;
            }
            this.formShowInfo.AppendInfo(info);
        }

        private void ConnectEndHandler(bool isConnected, lmComm.lmCommProcess commProcess)
        {
            // Uses the blocking Invoke, so the calling thread waits until ConnectComplete has
            // finished on the UI thread.
            if (this.InvokeRequired)
            {
                ConnectEndHandler connectEndHandler = new ConnectEndHandler(ConnectEndHandler);
                this.Invoke(connectEndHandler, new object[] { isConnected, commProcess });
                return;
            }
            this.ConnectComplete(isConnected, commProcess);
        }

        /*------------------------------------------------------------------------------
        | 描述： 连接设备后的处理
        \-----------------------------------------------------------------------------*/
        private void ConnectComplete(bool isConnected, lmComm.lmCommProcess commProcess)
        {
            // commProcess is passed through to InitUIFormData, where only Connect can start
            // keyboard-lock mode.
            if (isConnected == true)                                // 如果连接成功
            {
                this.btnConnect.State = ConnectState.connected;
                // Hides the progress window without a null check; ConnectDevice, CallDeviceMode
                // and DownloadDataToDevice each create it before starting their process.
                formShowInfo.Hide();

                // The online state starts before the pages reload their data.
                commSvc.StartOnline();
                this.InitUIFormData(commProcess);                  // 显示数据
            }
            else                                                    // 如果连接失败
            {
                // On failure the server is reset and the progress window stays open, now showing a
                // confirm button.
                commSvc.ResetSPServer();
                this.btnConnect.State = ConnectState.disconnected;

                if (formShowInfo != null)
                {
                    formShowInfo.ShowConfirmBtn();
                }
            }
        }

        /*------------------------------------------------------------------------------
        | 描述： 设备端断开处理
        \-----------------------------------------------------------------------------*/
        private void OfflineHandler()
        {
            // Blocking Invoke, as in ConnectEndHandler, so the caller waits until the warning box
            // is closed.
            if (this.InvokeRequired)
            {
                OfflineHandler offlineHandler = new OfflineHandler(OfflineHandler);
                this.Invoke(offlineHandler);
                return;
            }
            this.Offline();
        }

        /*------------------------------------------------------------------------------
        | 描述： 设备端断开处理
        \-----------------------------------------------------------------------------*/
        private void Offline()
        {
            // Resets the server and the button before the modal warning so the UI already shows
            // disconnected while the box is open.
            commSvc.ResetSPServer();
            this.btnConnect.State = ConnectState.disconnected;

            // Both texts come from the loaded dictionary, so the keys ConnectionInterruption and
            // Tip must exist in every language package.
            string info = renleTec.lmResource.GetInstance()._strDict["ConnectionInterruption"];
            string title = renleTec.lmResource.GetInstance()._strDict["Tip"];
            MessageBox.Show(info, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /*------------------------------------------------------------------------------
        |                                                UI 参数处理
        ------------------------------------------------------------------------------*/
        public void UpdateFFTStatus()
        {
            // SelectedIndex is cast straight to lmDispItem; System, -1 or any other value reaches
            // the default case and does nothing.
            lmDispItem dispItem = (lmDispItem)lmModuleSelect.SelectedIndex;

            switch (dispItem)
            {
                case lmDispItem.Music:
                    if (formMusic != null)
                    {
                        formMusic.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.MusicDEQ:
                    if (formMusicDEQ != null)
                    {
                        formMusicDEQ.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.MIC:
                    if (formMIC != null)
                    {
                        formMIC.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.MICDEQ:
                    if (formMICDEQ != null)
                    {
                        formMICDEQ.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.Effect:
                    if (formEffect != null)
                    {
                        formEffect.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.MainOutput:
                    if (formMainOutput != null)
                    {
                        formMainOutput.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.AUX1:
                    if (formAUX1 != null)
                    {
                        formAUX1.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.AUX2:
                    if (formAUX2 != null)
                    {
                        formAUX2.UpdateFFTStatus();
                    }
                    break;
                case lmDispItem.SUROutput:
                    if (formSUROutput != null)
                    {
                        formSUROutput.UpdateFFTStatus();
                    }
                    break;
                default:
                    break;
            }
        }

        /*------------------------------------------------------------------------------
        | AUX 联动改变的回调函数
        | 日期： 2008.08.25
        |------------------------------------------------------------------------------
        | 参数： sender 触发事件的对象  e 事件参数
        | 返回值：无
        | 备注： 无
        \-----------------------------------------------------------------------------*/
        public void AUXLinkageChanged(object sender, EventArgs e)
        {
            // 重新加载一遍语言包以更新
            lmLanguage.LoadDict();

            // Reloads the selector items after LoadDict, so their text reflects the new linkage
            // state.
            lmModuleSelect.InitUIFormData();
            // With linkage on, AUX2 is not kept selected: assigning AUX1 goes through the
            // selector's change handler and then Display.
            if ((modules.auxIsLinkage == true) &&
                (lmModuleSelect.SelectedIndex == (int)lmDispItem.AUX2))
            {
                lmModuleSelect.SelectedIndex = (int)lmDispItem.AUX1;
            }
        }

        /*------------------------------------------------------------------------------
        | 初始化音量部分的UI显示
        \-----------------------------------------------------------------------------*/
        private void InitVolumeFromData()
        {
            // VolumeValueChanged is unsubscribed while limits and values come from modules.system,
            // so it cannot clamp or write back during the load.
            this.RemoveVolumeValueChanged();                        // 移除“音量滑动条”值改变的响应函数

            lmSliderVol1.UpperLimit = modules.system.musicMaxVolume;
            lmSliderVol2.UpperLimit = modules.system.micMaxVolume;
            lmSliderVol3.UpperLimit = modules.system.effectMaxVolume;

            // Limits are set before values so each value is applied against the device's current
            // upper limit.
            lmSliderVol1.Value = modules.system.musicVolume;
            lmSliderVol2.Value = modules.system.micVolume;
            lmSliderVol3.Value = modules.system.effectVolume;

            this.RegisterVolumeValueChanged();                 // 重新绑定“音量滑动条”值改变的响应函数
        }

        /*------------------------------------------------------------------------------
        | 绑定“音量滑动条”值改变的响应函数
        \-----------------------------------------------------------------------------*/
        private void RegisterVolumeValueChanged()
        {
            // Each call adds one subscription per slider; calling it twice without
            // RemoveVolumeValueChanged would run VolumeValueChanged twice per change.
            lmSliderVol1.lmHSlider.ValueChanged += new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol2.lmHSlider.ValueChanged += new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol3.lmHSlider.ValueChanged += new EventHandler<EventArgs>(VolumeValueChanged);
        }

        /*------------------------------------------------------------------------------
        | 移除“音量滑动条”值改变的响应函数
        \-----------------------------------------------------------------------------*/
        private void RemoveVolumeValueChanged()
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // subscription added in RegisterVolumeValueChanged.
            lmSliderVol1.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol2.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol3.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(VolumeValueChanged);
        }

        private void InitVolume()
        {
            // Fixed slider maximums of 82, 82 and 70; the device-dependent limits come later from
            // UpperLimit in InitVolumeFromData.
            lmSliderVol1.lmHSlider.Maximum = 82;
            lmSliderVol2.lmHSlider.Maximum = 82;
            lmSliderVol3.lmHSlider.Maximum = 70;

            // Register then InitVolumeFromData, which removes and re-adds, leaves exactly one
            // subscription per slider.
            this.RegisterVolumeValueChanged();                 // 绑定“音量滑动条”值改变的响应函数

            this.InitVolumeFromData();                              // 初始化音量参数
        }

        public void VolumeValueChanged(object sender, EventArgs e)
        {
            // The slider that raised the event is identified by reference against the three
            // sliders' lmHSlider members; any other sender changes nothing.
            lmHSlider slider = sender as lmHSlider;
            short volume = (short)slider.Value;
            if (sender.Equals(lmSliderVol1.lmHSlider) == true)       // 背景音乐
            {
                // A value above the device maximum is not stored: the slider is set back to the
                // maximum instead. With musicMaxVolume 60 and a drag to 70, the slider shows 60
                // and musicVolume stays as it was in this call.
                if (volume > modules.system.musicMaxVolume)
                {
                    lmSliderVol1.Value = modules.system.musicMaxVolume;
                }
                else
                {
                    // The short cast is exact, since the slider maximums set in InitVolume are 82
                    // or lower.
                    modules.system.musicVolume = volume;
                }
            }
            else if (sender.Equals(lmSliderVol2.lmHSlider) == true)  // 麦克风
            {
                if (volume > modules.system.micMaxVolume)
                {
                    lmSliderVol2.Value = modules.system.micMaxVolume;
                }
                else
                {
                    modules.system.micVolume = volume;
                }
            }
            else if (sender.Equals(lmSliderVol3.lmHSlider) == true)  // 音效
            {
                if (volume > modules.system.effectMaxVolume)
                {
                    lmSliderVol3.Value = modules.system.effectMaxVolume;
                }
                else
                {
                    modules.system.effectVolume = volume;
                }
            }
        }

        /*------------------------------------------------------------------------------
        | 描述： 初始化UI窗体
        |        
        \-----------------------------------------------------------------------------*/
        private void InitUIFormData(lmComm.lmCommProcess commProcess)
        {
            // Refresh order after a device operation: caption, page index for the device model,
            // volumes, dictionary, selector, each created page, then the keyboard-lock state.
            this.UpdateCaptionText(modules.system.GetDeviceType());

            // 刷新模块选择界面
            this.UpdateModuleSelectedIndex();

            // 刷新音量显示
            this.InitVolumeFromData();


            // The dictionary is reloaded before the selector and the pages refresh their text.
            lmLanguage.LoadDict();                             // 刷新语言字段

            lmModuleSelect.InitUIFormData();
            if (formMusic != null)
            {
                formMusic.InitUIFormData();
            }
            if (formMusicDEQ != null)
            {
                formMusicDEQ.InitUIFormData();
            }
            if (formMIC != null)
            {
                formMIC.InitUIFormData();
            }
            if (formMICDEQ != null)
            {
                formMICDEQ.InitUIFormData();
            }
            if (formEffect != null)
            {
                formEffect.InitUIFormData();
            }
            if (formMainOutput != null)
            {
                formMainOutput.InitUIFormData();
            }
            if (formSUROutput != null)
            {
                formSUROutput.InitUIFormData();
            }
            if (formAUX1 != null)
            {
                formAUX1.InitUIFormData();
            }
            if (formAUX2 != null)
            {
                formAUX2.InitUIFormData();
            }
            if (formSystem != null)
            {
                // The System page is refreshed with true, the same argument ShowSystem uses when
                // the page is shown again.
                formSystem.InitUIFormData(true);
            }

            // Lock mode is entered only after a Connect with auto-lock enabled; it moves to the
            // System page first and then locks the main window and the System page.
            if (isShowInputKeyLockPassword(commProcess) == true)
            {
                if (lmModuleSelect.SelectedIndex != (int)lmDispItem.System)
                {
                    lmModuleSelect.SelectedIndex = (int)lmDispItem.System;
                }

                this.SetInputKeyLockPasswordMode(true);
                if (formSystem != null)
                {
                    formSystem.SetInputKeyLockPasswordMode(true);
                }
            }
            else
            {
                // Without lock conditions, unlocking happens only when the System page is on
                // screen; on any other page the lock state is left as it is.
                if (lmModuleSelect.SelectedIndex == (int)lmDispItem.System)
                {
                    this.SetInputKeyLockPasswordMode(false);
                    if (formSystem != null)
                    {
                        formSystem.SetInputKeyLockPasswordMode(false);
                    }
                }
            }
        }

        /*------------------------------------------------------------------------------
        | 刷新模块选择界面
        \-----------------------------------------------------------------------------*/
        private void UpdateModuleSelectedIndex()
        {
            // Adjusts the selection to the device model: for K100 a DEQ page is replaced by its
            // matching non-DEQ page, and for A100 or A80 the static AUX linkage flag is cleared.
            switch (modules.system._deviceModel)
            {
                case renleTec.lmSystemModule.DeviceModel.K100:
                    if (lmModuleSelect.SelectedIndex == (int)lmDispItem.MusicDEQ)
                    {
                        lmModuleSelect.SelectedIndex = (int)lmDispItem.Music;
                    }
                    else if (lmModuleSelect.SelectedIndex == (int)lmDispItem.MICDEQ)
                    {
                        lmModuleSelect.SelectedIndex = (int)lmDispItem.MIC;
                    }
                    break;
                case renleTec.lmSystemModule.DeviceModel.A100:
                case renleTec.lmSystemModule.DeviceModel.A80:
                    renleTec.lmAUX._auxIsLinkage = false;
                    break;
                default:
                    break;
            }

        }

        private bool isShowInputKeyLockPassword(lmComm.lmCommProcess commProcess)
        {
            // True only for the Connect process; mode calls and downloads never start lock mode,
            // even with auto-lock on.
            return (commProcess == lmComm.lmCommProcess.Connect &&
                    modules.system.isAutoLockKeyboard == true);
        }

        private void SetInputKeyLockPasswordMode(bool flag)
        {
            disallowChangedTabcontrolSelect = flag;
            // true blocks tab selection and selector changes and, through SetSystemPanelEnabled,
            // disables the language button and volume sliders; false restores all of them.
            lmModuleSelect.isAllowChanged = !flag;

            this.SetSystemPanelEnabled(flag);
        }

        private void SetSystemPanelEnabled(bool falg)
        {
            // The argument has the opposite sense of Enabled: passing true disables these
            // controls.
            this.buttonSelectLanguage.Enabled = !falg;
            this.lmSliderVol1.Enabled = !falg;
            this.lmSliderVol2.Enabled = !falg;
            this.lmSliderVol3.Enabled = !falg;
        }

        private void SetKeyLockPasswordModeHandler(object sender, EventArgs e)
        {
            // The cast uses as, so e must be an InputKeyLockPasswordModeEventArgs; the System page
            // raises this event through the handler registered in ShowSystem.
            bool flag = (e as norviNo.InputKeyLockPasswordModeEventArgs)._isFlag;

            this.SetInputKeyLockPasswordMode(flag);
            if (formSystem != null)
            {
                formSystem.SetInputKeyLockPasswordMode(flag);
            }
        }


        /*------------------------------------------------------------------------------
        |                                                显示具体模块UI界面
        \-----------------------------------------------------------------------------*/
        /*------------------------------------------------------------------------------
        | 参数设置对应的首页
        \-----------------------------------------------------------------------------*/
        internal enum lmDispItem : int
        {
            /// <summary>
            /// Values are used directly as selector indexes in both directions, so their order must
            /// match the selector's item order: Music is index 0 and System is index 9.
            /// </summary>
            Music = 0,      // 背景音乐 DSP
            MusicDEQ,       // 背景音乐 DEQ
            MIC,            // 麦克风 DSP
            MICDEQ,         // 麦克风 DEQ
            Effect,         // 音效 DSP
            MainOutput,     // 主输出
            AUX1,           // AUX1
            AUX2,           // AUX2
            SUROutput,      // 环绕输出
            System          // 系统参数
        }

        private void Display(lmDispItem item)
        {
            // Hides every page in panelModule before showing the selected one, so only one page is
            // visible at a time.
            foreach (Control page in panelModule.Controls)
            {
                page.Hide();
            }

            if (item != lmDispItem.System)
            {
                // Clears isActive on every created page; the Show method chosen below sets it back
                // on the selected page only. The System page skips this step.
                this.InitFormActivity();

                panelModule.Height = tabcontrolDefHeight;
                EQPanel.Visible = true;
            }
            else
            {
                // The System page takes the full height below panelModule's top and hides EQPanel;
                // every other page uses the designer height with EQPanel visible.
                panelModule.Height = this.ClientRectangle.Height - panelModule.Location.Y - 2;
                EQPanel.Visible = false;
            }

            switch (item)
            {
                case lmDispItem.Music:
                    this.ShowMusic();
                    break;
                case lmDispItem.MusicDEQ:
                    this.ShowMusicDEQ();
                    break;
                case lmDispItem.MIC:
                    this.ShowMIC();
                    break;
                case lmDispItem.MICDEQ:
                    this.ShowMICDEQ();
                    break;
                case lmDispItem.Effect:
                    this.ShowEffect();
                    break;
                case lmDispItem.MainOutput:
                    this.ShowMainOutput();
                    break;
                case lmDispItem.AUX1:
                    this.ShowAUX1();
                    break;
                case lmDispItem.AUX2:
                    this.ShowAUX2();
                    break;
                case lmDispItem.SUROutput:
                    this.ShowSUROutput();
                    break;
                case lmDispItem.System:
                    this.ShowSystem();
                    break;
                default:
                    break;
            }
            // Refreshes FFT status for the page just shown; the System page falls to the default
            // case there.
            this.UpdateFFTStatus();
        }

        private void InitFormActivity()
        {
            if (formMusic != null)
            {
                formMusic.isActive = false;
            }
            if (formMusicDEQ != null)
            {
                formMusicDEQ.isActive = false;
            }
            if (formMIC != null)
            {
                formMIC.isActive = false;
            }
            if (formMICDEQ != null)
            {
                formMICDEQ.isActive = false;
            }
            if (formEffect != null)
            {
                formEffect.isActive = false;
            }
            if (formMainOutput != null)
            {
                formMainOutput.isActive = false;
            }
            if (formSUROutput != null)
            {
                formSUROutput.isActive = false;
            }
            if (formAUX1 != null)
            {
                formAUX1.isActive = false;
            }
            if (formAUX2 != null)
            {
                formAUX2.isActive = false;
            }
        }

        private void ShowMusic()
        {
            if (formMusic == null)
            {
                // A new page gets EQPanel in its constructor, so only the later branch rebinds the
                // panel.
                formMusic = new FormMusic(EQPanel);

                formMusic.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before the form is added to panelModule.Controls, because
                // WinForms refuses a top-level control as a child.
                formMusic.TopLevel = false;
                formMusic.Dock = DockStyle.Fill;
                formMusic.isActive = true;

                formMusic.Show();
            }
            else
            {
                formMusic.isActive = true;
                formMusic.UpdateWorkStatus();
                formMusic.CheckPermissions();
                formMusic.BandingPanel(EQPanel);
           
                // On a repeat visit the shared EQPanel is rebound to the music module and to the
                // EQ band this page had selected last.
                EQPanel.BindingMusicModule(modules.music);
                EQPanel.ActiveEQ(formMusic.activeEQIndex);
            }
            panelModule.Controls.Add(formMusic);
            formMusic.Show();
            formMusic.isActive = true;

            // Registered after the page is in panelModule, on the first visit and on every later
            // one.
            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formMusic.FilterChanged));
        }

        private void ShowMusicDEQ()
        {
            if (formMusicDEQ == null)
            {
                // Unlike the music page, no filter change handler is registered with EQPanel for
                // this page.
                this.InitMusicDEQ();
            }
            else
            {
                formMusicDEQ.isActive = true;
                formMusicDEQ.BandingPanel(EQPanel);   

                EQPanel.BindingDEQModule(modules.musicDEQ);
                EQPanel.ActiveEQ(formMusicDEQ.activeEQIndex);
            }
            panelModule.Controls.Add(formMusicDEQ);
            formMusicDEQ.Show();
            formMusicDEQ.isActive = true;
        }

        private void InitMusicDEQ()
        {
            formMusicDEQ = new FormMusicDEQ(EQPanel);

            formMusicDEQ.FormBorderStyle = FormBorderStyle.None;
            formMusicDEQ.TopLevel = false;
            formMusicDEQ.Dock = DockStyle.Fill;
            formMusicDEQ.isActive = true;

            formMusicDEQ.Show();
        }

        private void ShowMIC()
        {
            if (formMIC == null)
            {
                this.InitMIC();
            }
            else
            {
                formMIC.isActive = true;
                formMIC.BandingPanel(EQPanel);

                EQPanel.BindingMICModule(modules.mic);
                // A non-negative activeFilterIndex takes priority; -1, for example, selects the
                // page's active EQ band instead.
                if (formMIC.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formMIC.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formMIC.activeEQIndex);
                }
            }
            panelModule.Controls.Add(formMIC);
            formMIC.Show();

            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formMIC.FilterChanged));
        }

        private void InitMIC()
        {
            formMIC = new FormMIC(EQPanel);

            formMIC.FormBorderStyle = FormBorderStyle.None;
            formMIC.TopLevel = false;
            formMIC.Dock = DockStyle.Fill;
            formMIC.isActive = true;

            formMIC.Show();
        }

        private void ShowMICDEQ()
        {
            if (formMICDEQ == null)
            {
                // Built inline with the same steps as InitMICDEQ.
                formMICDEQ = new FormMICDEQ(EQPanel);

                formMICDEQ.FormBorderStyle = FormBorderStyle.None;
                formMICDEQ.TopLevel = false;
                formMICDEQ.Dock = DockStyle.Fill;
                formMICDEQ.isActive = true;

                formMICDEQ.Show();
            }
            else
            {
                formMICDEQ.isActive = true;
                formMICDEQ.BandingPanel(EQPanel);

                EQPanel.BindingDEQModule(modules.micDEQ);
                EQPanel.ActiveEQ(formMICDEQ.activeEQIndex);
            }
            panelModule.Controls.Add(formMICDEQ);
            formMICDEQ.Show();
            formMICDEQ.isActive = true;
        }

        private void InitMICDEQ()
        {
            formMICDEQ = new FormMICDEQ(EQPanel);

            formMICDEQ.FormBorderStyle = FormBorderStyle.None;
            formMICDEQ.TopLevel = false;
            formMICDEQ.Dock = DockStyle.Fill;
            formMICDEQ.isActive = true;

            formMICDEQ.Show();
        }

        private void ShowEffect()
        {
            if (formEffect == null)
            {
                this.InitEffect();
            }
            else
            {
                formEffect.BandingPanel(EQPanel);

                // The effect page binds two modules, echo and reverb, to EQPanel at once.
                EQPanel.BindingEffectModule(modules.echoEffect, modules.reverbEffect);
                if (formEffect.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formEffect.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formEffect.activeEQIndex);
                }
            }
            // isActive is set on both paths here, after creation or after rebinding.
            formEffect.isActive = true;
            panelModule.Controls.Add(formEffect);
            formEffect.Show();

            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formEffect.FilterChanged));
        }

        private void InitEffect()
        {
            formEffect = new FormEffect(EQPanel);

            formEffect.FormBorderStyle = FormBorderStyle.None;
            formEffect.TopLevel = false;
            formEffect.Dock = DockStyle.Fill;
            formEffect.isActive = true;

            formEffect.Show();
        }

        private void ShowMainOutput()
        {
            if (formMainOutput == null)
            {
                this.InitMainOutput();
            }
            else
            {
                formMainOutput.UpdateWorkStatus();
                formMainOutput.BandingPanel( EQPanel);

                EQPanel.BindingOutputModule(modules.mainOutput);
                if (formMainOutput.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formMainOutput.activeFilterIndex);
                }
                else
                {
                    // The output pages keep their EQ index on EQForm rather than on the page
                    // itself.
                    EQPanel.ActiveEQ(formMainOutput.EQForm.activeEQIndex);
                }
            }

            formMainOutput.isActive = true;
            panelModule.Controls.Add(formMainOutput);
            formMainOutput.Show();

            // The output page registers its own filter handler with EQPanel, instead of this class
            // registering one.
            formMainOutput.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitMainOutput()
        {
            formMainOutput = new FormMainOutput(EQPanel);

            formMainOutput.FormBorderStyle = FormBorderStyle.None;
            formMainOutput.TopLevel = false;
            formMainOutput.Dock = DockStyle.Fill;
            formMainOutput.isActive = true;

            formMainOutput.Show();
        }

        private void ShowAUX1()
        {
            if (formAUX1 == null)
            {
                this.InitAUX1();
            }
            else
            {
                formAUX1.UpdateWorkStatus();
                // AUX pages reload their data on every repeat visit, not only after a connect.
                formAUX1.InitUIFormData();
                formAUX1.BandingPanel(EQPanel);

                EQPanel.BindingAUXModule(modules.aux1);
                EQPanel.ActiveEQ(formAUX1.EQForm.activeEQIndex);
                
                if (formAUX1.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formAUX1.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formAUX1.EQForm.activeEQIndex);
                }
            }

            formAUX1.isActive = true;
            panelModule.Controls.Add(formAUX1);
            formAUX1.Show();

            formAUX1.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitAUX1()
        {
            formAUX1 = new FormAUX1(EQPanel);

            formAUX1.FormBorderStyle = FormBorderStyle.None;
            formAUX1.TopLevel = false;
            formAUX1.Dock = DockStyle.Fill;
            formAUX1.isActive = true;
            // The linkage handler is registered once, when the page is created, so
            // AUXLinkageChanged fires at most once per change from this page.
            formAUX1.RegisterAUXLinkageChangedHandler(new EventHandler(this.AUXLinkageChanged));

            formAUX1.Show();
        }

        private void ShowAUX2()
        {
            if (formAUX2 == null)
            {
                this.InitAUX2();
            }
            else
            {
                formAUX2.UpdateWorkStatus();
                formAUX2.InitUIFormData();
                formAUX2.BandingPanel(EQPanel);

                EQPanel.BindingAUXModule(modules.aux2);
                EQPanel.ActiveEQ(formAUX2.EQForm.activeEQIndex);
                
                if (formAUX2.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formAUX2.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formAUX2.EQForm.activeEQIndex);
                }
            }

            formAUX2.isActive = true;
            panelModule.Controls.Add(formAUX2);
            formAUX2.Show();

            formAUX2.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitAUX2()
        {
            formAUX2 = new FormAUX2(EQPanel);

            formAUX2.FormBorderStyle = FormBorderStyle.None;
            formAUX2.TopLevel = false;
            formAUX2.Dock = DockStyle.Fill;
            formAUX2.isActive = true;
            // Same single registration as AUX1; either AUX page can trigger the switch away from
            // AUX2.
            formAUX2.RegisterAUXLinkageChangedHandler(new EventHandler(this.AUXLinkageChanged));

            formAUX2.Show();
        }

        private void ShowSUROutput()
        {
            if (formSUROutput == null)
            {
                this.InitSUR();
            }
            else
            {
                formSUROutput.UpdateWorkStatus();
                formSUROutput.BandingPanel(EQPanel);

                // The surround page binds the surOutput module through the same
                // BindingOutputModule as the main output page.
                EQPanel.BindingOutputModule(modules.surOutput);
                if (formSUROutput.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formSUROutput.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formSUROutput.EQForm.activeEQIndex);
                }
            }

            formSUROutput.isActive = true;
            panelModule.Controls.Add(formSUROutput);
            formSUROutput.Show();

            formSUROutput.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitSUR()
        {
            formSUROutput = new FormSUROutput(EQPanel);

            formSUROutput.FormBorderStyle = FormBorderStyle.None;
            formSUROutput.TopLevel = false;
            formSUROutput.Dock = DockStyle.Fill;
            formSUROutput.isActive = true;

            formSUROutput.Show();
        }

        private void ShowSystem()
        {
            if (formSystem == null)
            {
                formSystem = new FormSystem();
                // Volume sliders and the three event handlers are bound only once, when the System
                // page is created; repeat visits only reload its data.
                formSystem.BindingVolumes(lmSliderVol1, lmSliderVol2, lmSliderVol3);
                formSystem.RegisterCallDeviceMode(new EventHandler(CallDeviceMode));                            // 初始化时调用设备模式处理
                formSystem.RegisterDownloadDataToDevice(new EventHandler(DownloadDataToDevice));            // 处理当前数据到设备
                formSystem.RegisterSetKeyLockPasswordModeHandler(new EventHandler(SetKeyLockPasswordModeHandler));

                formSystem.FormBorderStyle = FormBorderStyle.None;
                formSystem.TopLevel = false;
                formSystem.Dock = DockStyle.Fill;

                formSystem.Show();
            }
            else
            {
                // Repeat visits reload the System page data with the same true argument used in
                // InitUIFormData.
                formSystem.InitUIFormData(true);
            }
            panelModule.Controls.Add(formSystem);
            formSystem.Show();
        }


        /*------------------------------------------------------------------------------
        |                                                UI 操作响应函数
        \-----------------------------------------------------------------------------*/
        private void lmModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index with no matching lmDispItem still reaches Display, which hides every page
            // and shows none.
            lmDispItem listItem = (lmDispItem)(this.lmModuleSelect.SelectedIndex);
            Display(listItem);
        }
    }
}
