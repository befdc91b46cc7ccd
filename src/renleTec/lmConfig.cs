/*
 * lmConfig is a singleton that keeps user settings in an XML file at lmDirectory.configPath. The
 * settings are the default language, the audio analysis parameters taken from
 * AudioAnalysis.audioParam, and the remote endpoint of lmComm.lmTCPClient. The static initializer
 * creates the one instance, and its constructor loads the file. If the stored language is not in
 * LanguageList, the constructor picks one from a system check and writes the file back. Loading
 * assigns parsed attributes onto those external settings, and saving reads them back. Callers
 * change the settings elsewhere and then call SaveToConfigFile; setting defaultLanguage saves on
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using norviNo;
using renbeRen.AudioAnalysis;

namespace renleTec
{
    #region cfg
    // 整个工程使用到的配置选项
    //
    public class lmConfig
    {
        /// <summary>
        /// 语言选项的种类说明
        /// </summary>
        public List<string> LanguageList = new List<string>() { "Chinese", "English" };

        /// <summary>
        /// 用户使用的语言
        /// </summary>
        private string _defaultLanguage = String.Empty;

        /// <summary>
        /// 构造函数
        /// 可以通过配置文件来初始化默认选项
        /// </summary>
        private lmConfig()
        {
            // Loading runs first so _defaultLanguage holds the stored value. If the file is
            // missing or cannot be read, it stays String.Empty, which is not in LanguageList, so
            // the fallback below runs.
            LoadFromConfigFile();

            // An empty or unknown stored language, for example "French", triggers the fallback.
            // When norviNo.IsChineseSimple is true it picks LanguageList[0] ("Chinese"), otherwise
            // LanguageList[1] ("English").
            if (!LanguageList.Contains(_defaultLanguage))
            {
                if (norviNo.norviNo.IsChineseSimple())
                    _defaultLanguage = LanguageList[0];
                else
                    _defaultLanguage = LanguageList[1];
                // Saving here writes the chosen language together with the current audio and TCP
                // values, so a first run without a file creates a complete one.
                this.SaveToConfigFile();
            }
        }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static lmConfig GetInstance()
        {
            // _instance is created by a static field initializer, so the constructor and its file
            // reading and writing run once, when the type is initialized. Every call returns that
            // same object.
            return _instance;
        }

        #region priority

        /// <summary>
        /// 存放在配置文件中的节点名，具体含义不同的地方不同
        /// 这儿表示的是默认语言
        /// </summary>
        private const string DefaultLanguageNode = "DefaultLanguage";

        /// <summary>
        /// 获取当前默认语言
        /// </summary>
        public string defaultLanguage
        {
            get
            {
                return _defaultLanguage;
            }
            set
            {
                // Values outside LanguageList are not rejected but replaced with the first entry.
                // For example, assigning "German" stores "Chinese".
                if (!LanguageList.Contains(value))
                {
                    _defaultLanguage = LanguageList[0];
                }
                else
                {
                    _defaultLanguage = value; 
                }
                // Every assignment rewrites the whole file, even when the value is unchanged.
                this.SaveToConfigFile();
            }
        }

        /// <summary>
        /// 默认是否是中文简体
        /// </summary>
        public bool isChinese
        {
            get
            {
                // This is true exactly when the stored language equals the first entry of
                // LanguageList, which is "Chinese" with the list as initialized.
                if (_defaultLanguage == LanguageList[0])
                    return true;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// If the document element has any other local name, LoadFromConfigFile ignores the whole
        /// file.
        /// </summary>
        private const string RootNodeName = "configuration";

        private const string ValueAttr = "value";

        /// <summary>
        /// Each attribute name below is shared by LoadFromConfigFile and SaveToConfigFile. Renaming
        /// one means files written earlier will no longer supply that value.
        /// </summary>
        private const string RTANode = "RTA";

        private const string InputDeviceAttr = "input_device";
        private const string OutputDeviceAttr = "output_device";
        private const string SampleFreqAttr = "sf";
        private const string SampleAccuracyAttr = "sa";

        private const string SPFFTSizeAttr = "sp_size";
        private const string SPWindowAttr = "sp_window";
        private const string SPAveragerAttr = "sp_averager";
        private const string SPScaleAttr = "sp_scale";
        private const string SPGraphAttr = "sp_graph";

        private const string TFFFTSizeAttr = "tf_size";
        private const string TFWindowAttr = "tf_window";
        private const string TFAveragerAttr = "tf_averager";
        private const string TFSmootherAttr = "tf_smoother";
        private const string TFMagOffsetAttr = "tf_mag_offset";
        private const string TFGraphAttr = "tf_graph";

        private const string OutputSignalTypeAttr = "output_signal_type";

        private const string DelayAttr = "delay";

        /// <summary>
        /// This element holds the remote IP address and port that are applied to
        /// lmComm.lmTCPClient.
        /// </summary>
        private const string DeviceNode = "Device";
        private const string IPAddressAttr = "ip";
        private const string PortAttr = "port";

        /// <summary>
        /// 从文件中加载配置项。
        /// </summary>
        private void LoadFromConfigFile()
        {
            string fileName = lmDirectory.configPath;
            // When there is no file, every setting keeps the value it already has.
            if (!File.Exists(fileName))
                return;

            XmlDocument doc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            // The loop below casts every child of the root to XmlElement. A comment node would
            // throw there, and the empty catch would then end the load early, so comments are
            // dropped while reading.
            settings.IgnoreComments = true;
            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(fileName, settings);
                doc.Load(reader);
                if (doc.DocumentElement != null)
                {
                    if (doc.DocumentElement.LocalName == RootNodeName)
                    {
                        XmlElement rootElm = doc.DocumentElement;
                        if (rootElm.HasChildNodes)
                        {
                            // Children are handled in document order and unknown element names are
                            // skipped. A repeated element overwrites values set by an earlier one.
                            foreach (XmlElement node in rootElm.ChildNodes)
                            {
                                if (node.Name == DefaultLanguageNode)
                                {
                                    // GetAttribute returns an empty string when the attribute is
                                    // absent, and the constructor then treats that as an unknown
                                    // language.
                                    this._defaultLanguage = node.GetAttribute(ValueAttr);
                                }
                                else if (node.Name == RTANode)
                                {
                                    string inputDeviceAttr = node.GetAttribute(InputDeviceAttr);
                                    string outputDeviceAttr = node.GetAttribute(OutputDeviceAttr);

                                    string sfAttr = node.GetAttribute(SampleFreqAttr);
                                    string saAttr = node.GetAttribute(SampleAccuracyAttr);

                                    string spFFTSizeAttr = node.GetAttribute(SPFFTSizeAttr);
                                    string spWindowAttr = node.GetAttribute(SPWindowAttr);
                                    string spAveragerAttr = node.GetAttribute(SPAveragerAttr);
                                    string spScaleAttr = node.GetAttribute(SPScaleAttr);
                                    string spGraphAttr = node.GetAttribute(SPGraphAttr);

                                    string tfFFTSizeAttr = node.GetAttribute(TFFFTSizeAttr);
                                    string tfWindowAttr = node.GetAttribute(TFWindowAttr);
                                    string tfAveragerAttr = node.GetAttribute(TFAveragerAttr);
                                    string tfSmootherAttr = node.GetAttribute(TFSmootherAttr);
                                    string tfMagOffsetAttr = node.GetAttribute(TFMagOffsetAttr);
                                    string tfGraphAttr = node.GetAttribute(TFGraphAttr);

                                    string outputSignalTypeAttr = node.GetAttribute(OutputSignalTypeAttr);

                                    string delayAttr = node.GetAttribute(DelayAttr);

                                    AudioParams ap = AudioAnalysis.audioParam;

                                    // Device descriptions are copied as text without checking.
                                    // They become empty strings when the attributes are missing.
                                    ap.inputDeviceDescription = inputDeviceAttr;
                                    ap.outputDeviceDescription = outputDeviceAttr;

                                    // Each numeric attribute is applied only if it parses. A
                                    // missing or malformed one, such as sf="abc", leaves the
                                    // current index unchanged, and parsed indices are not
                                    // range-checked here.
                                    int aa = 0;
                                    if (Int32.TryParse(sfAttr, out aa))ap.sf_index = aa;
                                    if (Int32.TryParse(saAttr, out aa)) ap.sa_index = aa;

                                    if (Int32.TryParse(spFFTSizeAttr, out aa)) ap.sp_fftSize_index = aa;
                                    if (Int32.TryParse(spWindowAttr, out aa)) ap.sp_window_index = aa;
                                    if (Int32.TryParse(spAveragerAttr, out aa)) ap.sp_average_index = aa;
                                    if (Int32.TryParse(spScaleAttr, out aa)) ap.sp_scale_index = aa;
                                    if (Int32.TryParse(spGraphAttr, out aa)) ap.sp_map_index = aa;

                                    if (Int32.TryParse(tfFFTSizeAttr, out aa)) ap.tf_fftSize_index = aa;
                                    if (Int32.TryParse(tfWindowAttr, out aa)) ap.tf_window_index = aa;
                                    if (Int32.TryParse(tfAveragerAttr, out aa)) ap.tf_average_index = aa;
                                    if (Int32.TryParse(tfSmootherAttr, out aa)) ap.tf_smooth_index = aa;

                                    float tempFloat = 0;
                                    // Single.TryParse and the ToString calls in SaveToConfigFile
                                    // both use the current culture, so the decimal separator in
                                    // the file follows the machine's settings.
                                    if (Single.TryParse(tfMagOffsetAttr, out tempFloat)) ap.tfMagOffset = tempFloat;
                                    if (Int32.TryParse(tfGraphAttr, out aa)) ap.tf_map_index = aa;

                                    if (Int32.TryParse(outputSignalTypeAttr, out aa)) ap.output_signal_type_index = aa;

                                    if (Single.TryParse(delayAttr, out tempFloat)) ap.delay = tempFloat;
                                }
                                else if (node.Name == DeviceNode)
                                {
                                    System.Net.IPAddress ip;
                                    // The address and the port are parsed independently. An
                                    // invalid ip attribute keeps the previous address while a
                                    // valid port is still applied.
                                    if (System.Net.IPAddress.TryParse(node.GetAttribute(IPAddressAttr), out ip)) lmComm.lmTCPClient.remoteIpAddress = ip;
                                    int port = 0;
                                    if (Int32.TryParse(node.GetAttribute(PortAttr), out port)) lmComm.lmTCPClient.remotePort = port;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
            finally
            {
                // The reader is closed whether loading finished or threw. Because the catch above
                // is empty, values assigned before a failure stay in effect.
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// 保存设置到配置xml文件
        /// 当程序设置完一部分配置之后需要这里的函数
        /// </summary>
        public void SaveToConfigFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // A new document is built on every save, so the file ends up holding only these
                // three elements and anything else previously in it is not kept.
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(dec);

                XmlElement rootElm = doc.CreateElement(RootNodeName);
                doc.AppendChild(rootElm);

                XmlElement elm = doc.CreateElement(DefaultLanguageNode);

                rootElm.AppendChild(elm);
                // The attribute is set after the element is attached. The order does not matter
                // for the output.
                elm.SetAttribute(ValueAttr, _defaultLanguage);

                elm = doc.CreateElement(RTANode);
                rootElm.AppendChild(elm);

                AudioParams ap = AudioAnalysis.audioParam;

                elm.SetAttribute(InputDeviceAttr, ap.inputDeviceDescription);
                elm.SetAttribute(OutputDeviceAttr, ap.outputDeviceDescription);

                elm.SetAttribute(SampleFreqAttr, ap.sf_index.ToString());
                elm.SetAttribute(SampleAccuracyAttr, ap.sa_index.ToString());

                elm.SetAttribute(SPFFTSizeAttr, ap.sp_fftSize_index.ToString());
                elm.SetAttribute(SPWindowAttr, ap.sp_window_index.ToString());
                elm.SetAttribute(SPAveragerAttr, ap.sp_average_index.ToString());
                elm.SetAttribute(SPScaleAttr, ap.sp_scale_index.ToString());
                elm.SetAttribute(SPGraphAttr, ap.sp_map_index.ToString());

                elm.SetAttribute(TFFFTSizeAttr, ap.tf_fftSize_index.ToString());
                elm.SetAttribute(TFWindowAttr, ap.tf_window_index.ToString());
                elm.SetAttribute(TFAveragerAttr, ap.tf_average_index.ToString());
                elm.SetAttribute(TFSmootherAttr, ap.tf_smooth_index.ToString());
                // The offset is written with one decimal place, so for example 1.26 is saved as
                // "1.3" and reloads as 1.3.
                elm.SetAttribute(TFMagOffsetAttr, ap.tfMagOffset.ToString("0.0"));
                elm.SetAttribute(TFGraphAttr, ap.tf_map_index.ToString());

                elm.SetAttribute(OutputSignalTypeAttr, ap.output_signal_type_index.ToString());

                // The delay is written with two decimal places, so for example 0.126 is saved as
                // "0.13".
                elm.SetAttribute(DelayAttr, ap.delay.ToString("0.00"));

                elm = doc.CreateElement(DeviceNode);
                rootElm.AppendChild(elm);
                // The address comes from remoteIpAddress.ToString(), in the form
                // IPAddress.TryParse accepts on the next load.
                elm.SetAttribute(IPAddressAttr, lmComm.lmTCPClient.remoteIpAddress.ToString());
                elm.SetAttribute(PortAttr, lmComm.lmTCPClient.remotePort.ToString());

                string path = lmDirectory.configPath;

                // XmlDocument.Save replaces the file at the path. Any exception during the build
                // or the save is caught below and not reported, so callers cannot tell whether the
                // file was written.
                doc.Save(path);
                
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        private static lmConfig _instance = new lmConfig();
    }
    #endregion
}
