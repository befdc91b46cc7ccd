/*
 * Holds the program's display texts in three dictionaries on one shared instance. Module names and
 * table header labels are keyed by small integers, and interface strings are keyed by the public
 * string constants declared below. The single instance is built by a static field initializer and
 * the constructor is private, so GetInstance is the only way in and every reader sees the same
 * dictionaries. Init runs once from that constructor and fills all three tables; callers fetch a
 * text by passing one of the constants, such as _strDict[lmResource.Tip].
 */
using System.Collections.Generic;

namespace renleTec
{
    /// <summary>
    /// 程序资源
    /// </summary>
    public class lmResource
    {
        /// <summary>
        /// Private, so no second copy of the tables can be made. The dictionaries are created by
        /// their field initializers before this body runs, which is why Init can add to them
        /// straight away.
        /// </summary>
        private lmResource()
        {
            Init();
        }

        /// <summary>
        /// Never returns null, because _instance is assigned when the type is initialized, before
        /// any caller can reach this method. If Init threw during that step, for example on a
        /// duplicate key, every access to the class would fail with TypeInitializationException.
        /// </summary>
        public static lmResource GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Dictionary.Add throws on a key that is already present, so each integer key and each
        /// string constant may appear only once in this method. A repeated key would stop the
        /// single instance from being created at all.
        /// </summary>
        private void Init()
        {
            #region 模块字典
            // Module names use keys 0 to 9 in order. Reading a key that is not added here, such as
            // 10, through the indexer throws KeyNotFoundException; TryGetValue or ContainsKey
            // avoids that.
            _moduleDict.Add(0, "音乐模块");
            _moduleDict.Add(1, "麦克风模块");
            _moduleDict.Add(2, "音乐DEQ模块");
            _moduleDict.Add(3, "麦克风DEQ模块");
            _moduleDict.Add(4, "回声效果模块");
            _moduleDict.Add(5, "混响效果模块");
            _moduleDict.Add(6, "主输出模块");
            _moduleDict.Add(7, "辅助输出1模块");
            _moduleDict.Add(8, "辅助输出2模块");
            _moduleDict.Add(9, "后置输出模块");
            #endregion

            #region 表头字典
            // Header labels also use keys 0 to 9, but they are numbered separately from the module
            // table: key 1 is a DEQ label here but the microphone module above. Keys 1 and 3 carry
            // the same text, which a dictionary allows because only keys must be unique.
            _headerDict.Add(0, "音乐");
            _headerDict.Add(1, "DEQ");
            _headerDict.Add(2, "麦克风");
            _headerDict.Add(3, "DEQ");
            _headerDict.Add(4, "效果");
            _headerDict.Add(5, "主输出");
            _headerDict.Add(6, "辅助输出1");
            _headerDict.Add(7, "辅助输出2");
            _headerDict.Add(8, "后置输出");
            _headerDict.Add(9, "系统");
            #endregion

            #region 字符串

            // Interface strings are keyed by each constant's value, not by its identifier. For
            // almost every entry the two are the same text, so _strDict[BtnConnectText] and
            // _strDict["BtnConnectText"] reach the same entry.
            _strDict.Add(BtnConnectText, "联机");                                                   //!< CN
            _strDict.Add(BtnDisconnectText, "断开");                                                //!< CN 

            // This text carries a {0} placeholder and needs one argument filled in through
            // string.Format before display. ModifyPassword and PasswordLengthShouldBe6 below are
            // built the same way.
            _strDict.Add(TryConnect, "尝试通过{0}连接");                                           //!< CN:"TryConnect"
            _strDict.Add(OpenPort, "打开端口：");                                                   //!< CN: "OpenPort"
            _strDict.Add(ClosePort, "关闭端口");                                                    //!< CN: "ClosePort"
            _strDict.Add(FailedOpenPort, "打开端口失败：");                                         //!< CN: "FailedOpenPort"
            _strDict.Add(FailedConnectTCP, "通过TCP连接失败！");                                   //!< CN: "FailedConnectTCP"
            _strDict.Add(SendConnectRequest, "发送连机请求");                                       //!< CN: "SendConnectRequest"
            _strDict.Add(ResponseIsIncorrectly, "检测响应有误！");                                 //!< CN  "ResponseIsIncorrectly"
            _strDict.Add(ConnectionSucceeded, "联机成功");                                         //!< CN: "ConnectionSucceeded"
            _strDict.Add(ConnectionFailed, "联机失败！");                                           //!< CN: "ConnectionFailed"

            // Single words kept as separate entries rather than as complete sentences.
            _strDict.Add(Read, "读取");                                                             //!< CN: "Read"
            _strDict.Add(Write, "写入");                                                            //!< CN: "Write"
            _strDict.Add(Data, "数据");                                                             //!< CN: "Data"
            _strDict.Add(Succeeded, "成功");                                                        //!< CN: "Succeeded"
            _strDict.Add(Failed, "失败");                                                           //!< CN: "Failed"

            // One entry for each volume setting of the system module: start, maximum and current
            // level for music, microphone and effect.
            _strDict.Add(MusicStartVolume, "音乐起始音量");                                         //!< CN: "MusicStartVolume"
            _strDict.Add(MusicMaxVolume, "音乐最大音量");                                           //!< CN: "MusicMaxVolume"
            _strDict.Add(MICStartVolume, "麦克风起始音量");                                        //!< CN: "MICStartVolume"
            _strDict.Add(MICMaxVolume, "麦克风最大音量");                                          //!< CN: "MICMaxVolume"
            _strDict.Add(EffectStartVolume, "效果起始音量");                                        //!< CN: "EffectStartVolume"
            _strDict.Add(EffectMaxVolume, "效果最大音量");                                          //!< CN: "EffectMaxVolume"
            _strDict.Add(MusicVolume, "音乐音量");                                                  //!< CN: "MusicVolume"
            _strDict.Add(MICVolume, "麦克风音量");                                                  //!< CN: "MICVolume"
            _strDict.Add(EffectVolume, "效果音量");                                                 //!< CN: "EffectVolume"

            // Labels for the other system settings, including two device-mode entries that tell
            // the stored mode from the called mode.
            _strDict.Add(MusicInputGain, "音乐输入增益");                                           //!< CN: "MusicInputGain"
            _strDict.Add(MusicInputPort, "音乐输入端口");                                           //!< CN: "MusicInputPort"
            _strDict.Add(SystemAuthPassword, "系统权限密码");                                       //!< CN: "SystemAuthPassword"
            _strDict.Add(KeyLockPassword, "键盘锁密码");                                            //!< CN: "KeyLockPassword"
            _strDict.Add(SystemUser, "系统用户");                                                   //!< CN: "SystemUser"
            _strDict.Add(AutoLockKeyControl, "自动锁键盘控制");                                     //!< CN: "AutoLockKeyControl"
            _strDict.Add(EnableRemote, "遥控使能控制");                                             //!< CN: "EnableRemote"
            _strDict.Add(SaveDeviceMode, "设备模式(存储)");                                       //!< CN: "SaveDeviceMode"
            _strDict.Add(CallDeviceMode, "设备模式(调用)");                                         //!< CN: "CallDeviceMode"
            _strDict.Add(DeviceID, "设备ID");                                                       //!< CN: "DeviceID"
            _strDict.Add(DeviceModel, "设备型号");                                                  //!< CN: "DeviceModel"
            _strDict.Add(DeviceMode, "设备模式");                                                 //!< CN: "DeviceMode"
            _strDict.Add(Name, "名称");


            // Messages, questions and captions for language loading, file loading and saving, and
            // password changes, as their keys show.
            _strDict.Add(LoadLanguage, "加载语言");                                                 //!< CN: "LoadLanguage"
            _strDict.Add(LoadLanguageFailed, "程序当前语言可能异常，如果影响正常使用请重新启动程序!");   //!< CN: "LoadLanguageFailed"
            _strDict.Add(InvalidInput, "无效输入");                                                 //!< CN: "InvalidInput"
            _strDict.Add(InvalidPassword, "密码无效!");                                             //!< CN: "InvalidPassword"
            _strDict.Add(Ask, "询问");                                                              //!< CN: "Ask"
            _strDict.Add(IsModifyKeyLockPassword, "是否修改键盘锁密码?");                           //!< CN: "IsModifyKeyLockPassword"
            _strDict.Add(IsModifySystemPassword, "是否修改系统密码?");                             //!< CN: "IsModifySystemPassword"
            _strDict.Add(PasswordCannotBeEmpty, "密码不能位空!");                                   //!< CN: "PasswordCannotBeEmpty"
            _strDict.Add(Error, "错误");                                                            //!< CN: "Error"
            _strDict.Add(PasswordIsIncorrect, "密码错误");                                          //!< CN: "PasswordIsIncorrect"
            // SwitchMode and SaveMode are stored under the values "IsSwitchMode" and "IsSaveMode",
            // which differ from their identifiers. Any lookup by literal text must use those
            // values.
            _strDict.Add(SwitchMode, "将当前模式切换为");                                           //!< CN: "IsSwitchMode"
            _strDict.Add(SaveMode, "将保存模式");                                                   //!< CN: "IsSaveMode"
            _strDict.Add(UserCannotSaveMode, "当前用户无法执行保存操作！");                         //!< CN: "UserCannotSaveMode"
            _strDict.Add(FailedLoadFile, "加载文件失败!");                                          //!< CN: "FailedLoadFile"
            _strDict.Add(FileAlreadyExists, "文件已经存在。是否覆盖现有文件？");                   //!< CN: "FileAlreadyExists"
            _strDict.Add(FailedSaveFile, "保存文件发生异常!");                                      //!< CN: "FailedSaveFile"
            _strDict.Add(FileIsNotExist, "文件不存在!");                                            //!< CN: "FileIsNotExist"
            _strDict.Add(FileInconsistent, "数据文件与设备型号不匹配!");                            //!< CN: "FileInconsistent"
            _strDict.Add(LoadFileException, "加载文件发生异常!");                                   //!< CN: "LoadFileException"
            _strDict.Add(ModifyPassword, "修改{0}密码");                                            //!< CN: "ModifyPassword"
            _strDict.Add(KeyboardLock, "键盘锁");                                                   //!< CN: "KeyboardLock"
            _strDict.Add(SystemAuth, "系统权限");                                                   //!< CN: "SystemAuth"
            _strDict.Add(OldPasswordIncorrect, "旧密码输入有误!");                                  //!< CN: "OldPasswordIncorrect"
            _strDict.Add(PasswordLengthShouldBe6, "密码长度应该为{0}位!");                         //!< CN: "PasswordLengthShouldBe6"
            _strDict.Add(PasswordsIsInconsistent, "两次输入的密码不一致!");                         //!< CN: "PasswordsIsInconsistent"
            _strDict.Add(NewPasswordsIsInvalid, "新密码无效!");                                     //!< CN: "NewPasswordsIsInvalid"
            _strDict.Add(IsChangePassword, "是否修改密码?");                                        //!< CN: "IsChangePassword"
            _strDict.Add(DefaultLanguage, "默认语言");                                              //!< CN：“DefaultLanguage”
            _strDict.Add(CallingDeviceMode, "正在调用设备模式...");                                 //!< CN：“CallingDeviceMode”
            _strDict.Add(Tip, "提示");                                                              //!< CN：“Tip”
            _strDict.Add(ConnectionInterruption, "连接中断!");                                      //!< CN: "ConnectionInterruption"
            
            // Status and progress texts, which follow the same rule of one entry per key.
            _strDict.Add(ConnectStatus, "连接状态");                                                //!< CN：“ConnectStatus”
            _strDict.Add(LoadDeviceMode, "调用设备模式");                                           //!< CN：“LoadDeviceMode”
            _strDict.Add(DownloadData, "下载数据");                                                 //!< CN：“DownloadData”
            _strDict.Add(CallDeviceModeSuccess, "调用设备模式成功");                                //!< CN : "CallDeviceModeSuccess"
            _strDict.Add(CallDeviceModeFailed, "调用设备模式失败!");                                //!< CN : "CallDeviceModeFailed"
            _strDict.Add(IPAddressError, "IP地址输入无效!");                                        //!< CN: "IPAddressError"
            _strDict.Add(IPPortError, "IP端口输入无效!");                                          //!< CN: "IPPortError"

            // RTA
            _strDict.Add(RTAOptionCaption, "音频实时分析选项");                                    //!< CN:"RTAOptionCaption"
            // Options for real-time audio analysis: switching it on and off, the window functions,
            // and the channel and response choices.
            _strDict.Add(RTAON, "打开 RTA");                                                        //!< CN:"RTAON"
            _strDict.Add(RTAOFF, "关闭 RTA");                                                       //!< CN:"RTAOFF"
            _strDict.Add(HannWindow, "汉宁窗");                                                     //!< CN:"HannWindow"
            _strDict.Add(HammingWindow, "海明窗");                                                  //!< CN:"HammingWindow"
            _strDict.Add(RectangleWindow, "矩形窗");                                                //!< CN:"RectangleWindow"
            _strDict.Add(GaussianWindow, "高斯窗");                                                 //!< CN:"Gaussian window"
            _strDict.Add(BlackmanWindow, "布莱克曼窗");                                             //!< CN:"Blackman window"
            _strDict.Add(BlackmanHarrisWindow, "布莱克曼-哈里斯窗");                               //!< CN:"Blackman-Harris window"
            _strDict.Add(FlatTopWindow, "平顶窗");                                                  //!< CN:"Flat-Top window"
            _strDict.Add(DoubleCh, "左右声道");                                                     //!< CN:"DoubleCh"
            _strDict.Add(LeftCh, "左声道");                                                         //!< CN:"LeftCh"
            _strDict.Add(RightCh, "右声道");                                                        //!< CN:"RightCh"
            _strDict.Add(AmpRespAndPhaseResp, "幅频响应和相频响应");                               //!< CN:"AmpRespAndPhaseResp"
            _strDict.Add(AmpResp, "幅频响应");                                                      //!< CN:"AmpResp"
            _strDict.Add(PhaseResp, "相频响应");                                                    //!< CN:"PhaseResp"
            // From here on, the entries hold English text rather than Chinese, most ending in a
            // full-width colon, so callers receive these labels in English from this table.
            _strDict.Add(SampleFreq, "Sampling Frequency：");                                       //!< CN:"SampleFreq"
            _strDict.Add(SampleAccuracy, "Sampling Accuracy：");                                    //!< CN:"SampleAccuracy"
            _strDict.Add(DelayTime, "Delay Time：");                                                //!< CN:"DelayTime"
            _strDict.Add(FFTSize, "FFT Size：");                                                    //!< CN:"FFTSize"
            _strDict.Add(WindowFunction, "Window Function：");                                      //!< CN:"WindowFunction"
            _strDict.Add(Comment, "Comment：");                                                     //!< CN:"Comment"
            _strDict.Add(Channel, "Channel：");                                                     //!< CN:"Channel"
            _strDict.Add(PinkNoise, "Pink Noise");                                                  //!< CN:"PinkNoise"
            _strDict.Add(PinkSweep, "Pink Sweep：");                                                //!< CN:"PinkSweep"
            _strDict.Add(TraceComment, "Trace Comment");                                            //!< CN:TraceComment""

            // Header label for the combined AUX output 1-2 view, also stored as English text.
            _strDict.Add(AUXLinkageHeader, "AUX Output 1-2");                                       //!< CN:AUXLinkageHeader

            #endregion
        }

        /// <summary>
        /// The three tables are public fields on the single instance, so any code can read, add or
        /// overwrite entries, and every later reader sees those changes.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> _moduleDict = new Dictionary<int, string>();
        public System.Collections.Generic.Dictionary<int, string> _headerDict = new Dictionary<int, string>();
        public System.Collections.Generic.Dictionary<string, string> _strDict = new Dictionary<string, string>();
        /// <summary>
        /// The field order does not matter here: the constructor called in this initializer runs
        /// the instance field initializers before Init, and the string keys are compile-time
        /// constants.
        /// </summary>
        private static readonly lmResource _instance = new lmResource();


        // 按钮字符串
        public const string BtnConnectText = "BtnConnectText";
        /// <summary>
        /// Each constant below is a key into _strDict. The dictionary compares its value, not its
        /// identifier, and Init adds one entry per constant.
        /// </summary>
        public const string BtnDisconnectText = "BtnDisconnectText";

        /// <summary>
        /// Keys for the connection steps; TryConnect's text takes one format argument.
        /// </summary>
        public const string TryConnect = "TryConnect";                      //!< "TryConnect"
        public const string OpenPort   = "OpenPort";                        //!< "OpenPort"
        public const string ClosePort  = "ClosePort";                       //!< "ClosePort"
        public const string FailedOpenPort = "FailedOpenPort";              //!< "FailedOpenPort"
        public const string FailedConnectTCP = "FailedConnectTCP";          //!< CN: "FailedConnectTCP"
        public const string SendConnectRequest = "SendConnectRequest";      //!< CN: "SendConnectRequest"
        public const string ResponseIsIncorrectly = "ResponseIsIncorrectly";//!< CN  "ResponseIsIncorrectly"
        public const string ConnectionSucceeded = "ConnectionSucceeded";    //!< "ConnectionSucceeded"
        public const string ConnectionFailed = "ConnectionFailed";          //!< "ConnectionFailed"

        /// <summary>
        /// Generic words reused across messages.
        /// </summary>
        public const string Read = "Read";                                  //!< "Read"
        public const string Write = "Write";                                //!< "Write"
        public const string Data = "Data";                                  //!< "Data"
        public const string Succeeded = "Succeeded";                        //!< "Succeeded"
        public const string Failed = "Failed";                              //!< "Failed"

        /// <summary>
        /// Keys for the volume labels, matching the nine volume settings of the system module.
        /// </summary>
        public const string MusicStartVolume = "MusicStartVolume";
        public const string MusicMaxVolume = "MusicMaxVolume";
        public const string MICStartVolume = "MICStartVolume";
        public const string MICMaxVolume = "MICMaxVolume";
        public const string EffectStartVolume = "EffectStartVolume";
        public const string EffectMaxVolume = "EffectMaxVolume";
        public const string MusicVolume = "MusicVolume";
        public const string MICVolume = "MICVolume";
        public const string EffectVolume = "EffectVolume";

        /// <summary>
        /// Keys for the other system setting labels; SaveDeviceMode and CallDeviceMode are separate
        /// keys for storing and for calling a device mode.
        /// </summary>
        public const string MusicInputGain = "MusicInputGain";
        public const string MusicInputPort = "MusicInputPort";
        public const string SystemAuthPassword = "SystemAuthPassword";
        public const string KeyLockPassword = "KeyLockPassword";
        public const string SystemUser = "SystemUser";
        public const string AutoLockKeyControl = "AutoLockKeyControl";
        public const string EnableRemote = "EnableRemote";
        public const string SaveDeviceMode = "SaveDeviceMode";           //!< 设备模式(存储)
        public const string CallDeviceMode = "CallDeviceMode";         //!< 设备模式(调用)
        public const string DeviceID = "DeviceID";
        public const string DeviceModel = "DeviceModel";                //!< 设备型号
        public const string DeviceMode = "DeviceMode";                //!< 设备模式
        public const string Name = "Name";

        /// <summary>
        /// Dialog and message keys. Every value here has a matching Add in Init, and a constant
        /// without such an Add would make an indexer lookup throw KeyNotFoundException.
        /// </summary>
        public const string LoadLanguage = "LoadLanguage";                      //!< CN：“LoadLanguage”
        public const string LoadLanguageFailed = "LoadLanguageFailed";          //!< CN: "LoadLanguageFailed"
        public const string InvalidInput = "InvalidInput";                      //!< CN：“InvalidInput”
        public const string InvalidPassword = "InvalidPassword";                //!< CN: "InvalidPassword"
        public const string Ask = "Ask";                                        //!< CN：“Ask”
        public const string IsModifyKeyLockPassword = "IsModifyKeyLockPassword";//!< CN: "IsModifyKeyLockPassword"
        public const string IsModifySystemPassword  = "IsModifySystemPassword"; //!< CN: "IsModifySystemPassword"
        public const string PasswordCannotBeEmpty = "PasswordCannotBeEmpty";    //!< CN: "PasswordCannotBeEmpty"
        public const string Error = "Error";                                    //!< CN: "Error"
        public const string PasswordIsIncorrect = "PasswordIsIncorrect";        //!< CN: "PasswordIsIncorrect"
        /// <summary>
        /// The value has an "Is" prefix that the identifier lacks, and Init stores the text under
        /// "IsSwitchMode".
        /// </summary>
        public const string SwitchMode = "IsSwitchMode";                        //!< CN: "IsSwitchMode"
        /// <summary>
        /// Likewise, the text is stored under "IsSaveMode".
        /// </summary>
        public const string SaveMode = "IsSaveMode";                            //!< CN: "IsSaveMode"
        public const string UserCannotSaveMode = "UserCannotSaveMode";          //!< CN: "UserCannotSaveMode"
        public const string FailedLoadFile = "FailedLoadFile";                  //!< CN: "FailedLoadFile"
        public const string FileAlreadyExists = "FileAlreadyExists";            //!< CN: "FileAlreadyExists"
        public const string FailedSaveFile = "FailedSaveFile";                  //!< CN: "FailedSaveFile"
        public const string FileIsNotExist = "FileIsNotExist";                  //!< CN: "FileIsNotExist"
        public const string FileInconsistent = "FileInconsistent";              //!< CN: "FileInconsistent"
        public const string LoadFileException = "LoadFileException";            //!< CN: "LoadFileException"
        public const string ModifyPassword = "ModifyPassword";                  //!< CN: "ModifyPassword"
        public const string KeyboardLock = "KeyboardLock";                      //!< CN: "KeyboardLock"
        public const string SystemAuth = "SystemAuth";                          //!< CN: "SystemAuth"
        public const string OldPasswordIncorrect = "OldPasswordIncorrect";      //!< CN: "OldPasswordIncorrect"
        public const string PasswordLengthShouldBe6 = "PasswordLengthShouldBe6";//!< CN: "PasswordLengthShouldBe6"
        public const string PasswordsIsInconsistent = "PasswordsIsInconsistent";//!< CN: "PasswordsIsInconsistent"
        public const string NewPasswordsIsInvalid = "NewPasswordsIsInvalid";    //!< CN: "NewPasswordsIsInvalid"
        public const string IsChangePassword = "IsChangePassword";              //!< CN: "IsChangePassword"
        public const string DefaultLanguage = "DefaultLanguage";                //!< CN：“DefaultLanguage”
        public const string CallingDeviceMode = "CallingDeviceMode";            //!< CN：“CallingDeviceMode”
        public const string Tip = "Tip";                                        //!< CN：“Tip”
        public const string ConnectionInterruption = "ConnectionInterruption";  //!< CN: "ConnectionInterruption"

        /// <summary>
        /// Keys for status-bar and progress texts.
        /// </summary>
        public const string ConnectStatus = "ConnectStatus";                    //!< CN：“ConnectStatus”
        public const string LoadDeviceMode = "LoadDeviceMode";                  //!< CN：“LoadDeviceMode”
        public const string DownloadData = "DownloadData";                      //!< CN：“DownloadData”

        /// <summary>
        /// Keys for the results of calling a device mode and for rejecting an IP address or port
        /// entry.
        /// </summary>
        public const string CallDeviceModeSuccess = "CallDeviceModeSuccess"; //!< CN : "CallDeviceModeSuccess"
        public const string CallDeviceModeFailed = "CallDeviceModeFailed";    //!< CN : "CallDeviceModeFailed"
        public const string IPAddressError = "IPAddressError"; //!< CN: "IPAddressError"
        public const string IPPortError = "IPPortError";       //!< CN: "IPPortError"

        /// <summary>
        /// Keys for the real-time analysis option dialog.
        /// </summary>
        public const string RTAOptionCaption = "RTAOptionCaption";  //!< CN:"RTAOptionCaption"
        public const string RTAON = "RTAON";                        //!< CN:"RTAON"
        public const string RTAOFF = "RTAOFF";                      //!< CN:"RTAOFF"

        /// <summary>
        /// Window-function names offered for analysis.
        /// </summary>
        public const string HannWindow = "HannWindow";                  //!< CN:"HannWindow"
        public const string HammingWindow = "HammingWindow";            //!< CN:"HammingWindow"
        public const string RectangleWindow = "RectangleWindow";        //!< CN:"RectangleWindow"
        public const string GaussianWindow = "GaussianWindow";          //!< CN:"Gaussian window"
        public const string BlackmanWindow = "BlackmanWindow";          //!< CN:"Blackman window"
        public const string BlackmanHarrisWindow = "BlackmanHarrisWindow"; //!< CN:"Blackman-Harris window"
        public const string FlatTopWindow = "FlatTopWindow";            //!< CN:"Flat-Top window"
        /// <summary>
        /// Keys for channel selection and response display.
        /// </summary>
        public const string DoubleCh = "DoubleCh";                      //!< CN:"DoubleCh"
        public const string LeftCh = "LeftCh";                          //!< CN:"LeftCh"
        public const string RightCh = "RightCh";                        //!< CN:"RightCh"
        public const string AmpRespAndPhaseResp = "AmpRespAndPhaseResp";//!< CN:"AmpRespAndPhaseResp"
        public const string AmpResp = "AmpResp";                        //!< CN:"AmpResp"
        public const string PhaseResp = "PhaseResp";                    //!< CN:"PhaseResp"
        /// <summary>
        /// Keys whose stored texts are English field labels.
        /// </summary>
        public const string SampleFreq = "SampleFreq";                  //!< CN:"SampleFreq"
        public const string SampleAccuracy = "SampleAccuracy";          //!< CN:"SampleAccuracy"
        public const string DelayTime = "DelayTime";                    //!< CN:"DelayTime"
        public const string FFTSize = "FFTSize";                        //!< CN:"FFTSize"
        public const string WindowFunction = "WindowFunction";          //!< CN:"WindowFunction"
        public const string Comment = "Comment";                        //!< CN:"Comment"
        public const string Channel = "Channel";                        //!< CN:"Channel"
        public const string PinkNoise = "PinkNoise";                    //!< CN:"PinkNoise"
        public const string PinkSweep = "PinkSweep";                    //!< CN:"PinkSweep"
        public const string TraceComment = "TraceComment";              //!< CN:TraceComment""
        /// <summary>
        /// Key for the combined AUX output header text.
        /// </summary>
        public const string AUXLinkageHeader = "AUXLinkageHeader";      //!< CN:AUXLinkageHeader  
    }
}
