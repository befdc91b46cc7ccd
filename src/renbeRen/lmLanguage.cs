/*
 * Puts translated text onto Windows Forms screens and fills shared lookup tables from XML language
 * packs, and writes the built-in Chinese and English packs to disk. LoadLanguage reads the pack
 * named by the configured language twice: once for control texts and once for tab page headers. It
 * then walks the form's control tree and sets each Text whose lower-cased Name has an entry.
 * LoadDict reads the same pack's Dict section into dictionaries held by lmResource. Both readers
 * do nothing when the pack file is missing, so the files that ExportLangPackages writes must exist
 * first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using renleTec;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using renbeRen.AudioAnalysis;
using System.Security.Cryptography;
using System.Drawing.Design;
using norviNo;

namespace renbeRen
{
    /// <summary>
    /// All members are static, so the language state lives in lmConfig and lmResource, not in this
    /// class.
    /// </summary>
    public static class lmLanguage
    {
        //文件的后缀
        static readonly string ExtensionName = ".xml";
        /// <summary>
        /// Fallback language written back to the configuration whenever LoadLanguage fails; it
        /// matches the first entry of LanguageList.
        /// </summary>
        public static string DefaultLanguage = "Chinese";

        public static string GetDefaultLanguage()
        {
            // Reads the configured language on every call rather than caching it, so a change made
            // through SetDefaultLanguage is seen by the next load.
            return lmConfig.GetInstance().defaultLanguage;
        }

        /// <summary>
        /// Accepts any string without checking it against LanguageList, always returns true, and
        /// always gives the same success message; the new language takes effect only on the next
        /// LoadLanguage or LoadDict.
        /// </summary>
        public static bool SetDefaultLanguage(string lang, out string result)
        {
            lmConfig.GetInstance().defaultLanguage = lang;
            result = "修改默认语言成功";
            return true;
        }

        /// <summary>
        /// Pack names as used in file names, with display names in the array below; both list
        /// Chinese first and English second.
        /// </summary>
        public static List<string> LanguageList = new List<string>() { "Chinese", "English" };
        public static string[] languages = new string[] { "中文", "English" };
        /// <summary>
        /// Returns false with a message when the pack is missing or unreadable, or when applying
        /// the texts throws; in every failure case the configured language is first reset to
        /// DefaultLanguage.
        /// </summary>
        public static bool LoadLanguage(Form form, out string result)
        {
            string lang = lmConfig.GetInstance().defaultLanguage;
            // Both tables are keyed by the lower-cased control name, so lookups below must also
            // lower-case Name to match.
            Hashtable hashText = ReadXMLText(form.Name, lang);
            Hashtable hashHeaderText = ReadXMLHeaderText(form.Name, lang);

            // Either reader returns null only for a missing or unparsable file; a form with no
            // entries gives empty tables and still succeeds.
            if (hashText == null || hashHeaderText == null)
            {
                // The message from SetDefaultLanguage is overwritten right after, so callers see
                // only the failure reason.
                SetDefaultLanguage(DefaultLanguage, out result);
                result = "加载语言包失败，可能原因：语言包损坏";
                return false;
            }

            Control.ControlCollection ctrls = form.Controls;
            try
            {
                // Types are compared exactly, so a class derived from one of the listed containers
                // is not recursed into and only has its own Text replaced.
                foreach (Control ctrl in ctrls)
                {
                    // This test is not part of the else-if chain below, so after recursing, a
                    // Panel also reaches the final branch and can have its own Text set when its
                    // name has an entry.
                    if (ctrl.GetType() == typeof(Panel))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    // Panels with labels and group boxes get both their own caption and their
                    // children translated; the other containers below only have their children
                    // translated.
                    if (ctrl.GetType() == typeof(lmPanelWithLabel))
                    {
                        if (hashText.Contains(ctrl.Name.ToLower()))
                        {
                            ctrl.Text = (string)hashText[ctrl.Name.ToLower()];
                        }
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(GroupBox))
                    {
                        if (hashText.Contains(ctrl.Name.ToLower()))
                        {
                            ctrl.Text = (string)hashText[ctrl.Name.ToLower()];
                        }
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(TabControl))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmTabControl))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(TabPage))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmEQOption))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(OutputOption))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmDEQParam))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmOutput1))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmOutput2))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmEQLinkage))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmCHDelay))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmDelay))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmVolMgt))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(AudioRTAPanel))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (hashText.Contains(ctrl.Name.ToLower()))
                    {
                        ctrl.Text = (string)hashText[ctrl.Name.ToLower()];
                    }
                }
                // The window title is looked up by the form's own name in the same table as the
                // controls.
                if (hashText.Contains(form.Name.ToLower()))
                {
                    form.Text = (string)hashText[form.Name.ToLower()];
                }
                result = "";
                return true;
            }
            catch (Exception e)
            {
                SetDefaultLanguage(DefaultLanguage, out result);
                result = "加载语言包失败： " + e.Message;
                return false;
            }
        }

        static public string LanguageDir
        {
            get
            {
                return lmDirectory.langDir;
            }
        }

        /// <summary>
        /// 读窗体语言
        /// </summary>
        private static Hashtable ReadXMLText(string frmName, string lang)
        {
            try
            {
                Hashtable hash = new Hashtable();
                XmlReader reader = null;
                // The path is built by plain concatenation with no separator added, so it is
                // LanguageDir followed directly by, for example, "Chinese.xml".
                string filePath = LanguageDir + lang + ExtensionName;
                FileInfo fi = new FileInfo(filePath);
                if (!fi.Exists)
                {
                    // A missing file gives null rather than an empty table; LoadLanguage treats
                    // this as a failure.
                    return null;
                }
                reader = new XmlTextReader(filePath) { XmlResolver = null };
                XmlDocument document = new XmlDocument();
                try { document.Load(reader); } finally { reader.Close(); }
                XmlNode root = document.DocumentElement;
                // Selects Control elements under the Form whose child Name element equals the form
                // name; the name is inserted into the query as it stands.
                XmlNodeList nodeList = root.SelectNodes("Form[Name='" + frmName + "']/Controls/Control");
                foreach (XmlNode node in nodeList)
                {
                    try
                    {
                        XmlNode nameAttr = node.SelectSingleNode("@name");
                        XmlNode textAttr = node.SelectSingleNode("@text");
                        if (nameAttr != null)
                        {
                            // A Control with a name but no text attribute throws here. So does a
                            // repeated name, because Hashtable.Add rejects duplicate keys. Both
                            // are swallowed per node, so the first entry for a name wins and the
                            // rest of the form still loads.
                            hash.Add(nameAttr.InnerText.ToLower(), textAttr.InnerText);
                        }
                    }
                    catch
                    {
                    }
                }
                return hash;
            }
            catch
            {
                // Any failure to open or parse the file is reported only as null, with no reason.
                return null;
            }
        }

        /// <summary>
        /// 读窗体TabControl的语言
        /// </summary>
        private static Hashtable ReadXMLHeaderText(string formName, string lang)
        {
            try
            {
                Hashtable hash = new Hashtable();
                XmlReader reader = null;
                FileInfo fi = new FileInfo(LanguageDir + lang + ExtensionName);
                if (!fi.Exists)
                {
                    return null;
                }
                reader = new XmlTextReader(LanguageDir + lang + ExtensionName) { XmlResolver = null };
                XmlDocument document = new XmlDocument();
                try { document.Load(reader); } finally { reader.Close(); }
                XmlNode root = document.DocumentElement;
                // Tab headers live in a separate TabControl/TabPage section of the same Form
                // element, under a HeaderText attribute, so the file is opened and parsed a second
                // time.
                XmlNodeList nodeList = root.SelectNodes("Form[Name='" + formName + "']/TabControl/TabPage");
                foreach (XmlNode node in nodeList)
                {
                    try
                    {
                        XmlNode nameAttr = node.SelectSingleNode("@name");
                        XmlNode textAttr = node.SelectSingleNode("@HeaderText");
                        if (nameAttr != null)
                        {
                            // As with control texts, a missing HeaderText or a repeated tab name
                            // is skipped and the first entry stays.
                            hash.Add(nameAttr.InnerText.ToLower(), textAttr.InnerText);
                        }
                    }
                    catch
                    {
                    }
                }
                return hash;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Recursive walk used below the top level of a form. Its set of container types differs
        /// from LoadLanguage's: it also handles lmPanelWithoutCorner, lmEQParamLabel and
        /// lmDModeSelect, and it translates tab page headers.
        /// </summary>
        private static void GetSetSubControls(Control.ControlCollection controls, Hashtable hashText, Hashtable hashHeaderText)
        {
            try
            {
                foreach (Control ctrl in controls)
                {
                    // Exact type checks again; derived controls fall through to the plain text
                    // lookup at the end.
                    if (ctrl.GetType() == typeof(Panel))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmPanelWithLabel))
                    {
                        if (hashText.Contains(ctrl.Name.ToLower()))
                        {
                            ctrl.Text = (string)hashText[ctrl.Name.ToLower()];
                        }
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmPanelWithoutCorner))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(GroupBox))
                    {
                        // Unlike the top level, a nested GroupBox only has its children
                        // translated, not its own caption.
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(TabControl))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(TabPage))
                    {
                        // The header comes from the tab table and the page's children from the
                        // control table; a page name missing from the tab table keeps its designer
                        // header.
                        GetSetTabPage((TabPage)ctrl, hashHeaderText);
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmEQParamLabel))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmEQOption))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(lmDModeSelect))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (ctrl.GetType() == typeof(AudioRTAPanel))
                    {
                        GetSetSubControls(ctrl.Controls, hashText, hashHeaderText);
                    }
                    else if (hashText.Contains(ctrl.Name.ToLower()))
                    {
                        // Leaf controls keep their existing Text when the name is absent from the
                        // table.
                        ctrl.Text = (string)hashText[ctrl.Name.ToLower()];
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrown with only the message, so the original stack is lost and LoadLanguage
                // reports just e.Message.
                throw new Exception(e.Message);
            }
        }

        private static void GetSetTabPage(TabPage tabPage, Hashtable hashHeaderText)
        {
            if (hashHeaderText.Contains(tabPage.Name.ToLower()))
            {
                tabPage.Text = (string)hashHeaderText[tabPage.Name.ToLower()];
            }
        }

        public static string resourceDir
        {
            get
            {
                // Joins the application's base directory and LanguageDir by plain concatenation;
                // the pack readers above use LanguageDir alone, which resolves against the current
                // working directory.
                string curDir = AppDomain.CurrentDomain.BaseDirectory;
                string path = curDir + LanguageDir;
                return path;
            }
        }

        /// <summary>
        /// Fills lmResource's module, header and text dictionaries from the pack of the configured
        /// language; failures are silent, and entries are assigned onto the existing dictionaries
        /// without clearing them first.
        /// </summary>
        public static void LoadDict()
        {
            string filePath = LanguageDir + GetDefaultLanguage() + ExtensionName;
            FileInfo fi = new FileInfo(filePath);
            // With no pack file the dictionaries are left exactly as they were.
            if (!fi.Exists)
            {
                return;
            }
            try
            {
                XmlReader reader = null;
                reader = new XmlTextReader(filePath) { XmlResolver = null };
                XmlDocument document = new XmlDocument();
                try { document.Load(reader); } finally { reader.Close(); }
                XmlNode root = document.DocumentElement;
                // Each Dict/module entry needs both key and value attributes; entries missing
                // either are skipped.
                var nodeList = root.SelectNodes("Dict/module");
                var dict = lmResource.GetInstance()._moduleDict;
                foreach (XmlNode node in nodeList)
                {
                    try
                    {
                        XmlNode keyAttr = node.SelectSingleNode("@key");
                        XmlNode valueAttr = node.SelectSingleNode("@value");
                        if (keyAttr != null && valueAttr != null)
                        {
                            // Keys must be integers; a key such as "12a" makes int.Parse throw,
                            // and that one entry is skipped by the empty catch.
                            int key = int.Parse(keyAttr.InnerText);
                            string value = valueAttr.InnerText;
                            dict[key] = value;
                        }
                    }
                    catch
                    {
                    }
                }

                nodeList = root.SelectNodes("Dict/header");
                dict = lmResource.GetInstance()._headerDict;
                foreach (XmlNode node in nodeList)
                {
                    try
                    {
                        XmlNode keyAttr = node.SelectSingleNode("@key");
                        XmlNode valueAttr = node.SelectSingleNode("@value");
                        if (keyAttr != null && valueAttr != null)
                        {
                            int key = int.Parse(keyAttr.InnerText);
                            string value = valueAttr.InnerText;
                            dict[key] = value;
                        }
                    }
                    catch
                    {
                    }
                }

                nodeList = root.SelectNodes("Dict/text");
                // Text entries use the key string as given, with no parsing and no lower-casing.
                var dictStr = lmResource.GetInstance()._strDict;
                foreach (XmlNode node in nodeList)
                {
                    try
                    {
                        XmlNode keyAttr = node.SelectSingleNode("@key");
                        XmlNode valueAttr = node.SelectSingleNode("@value");
                        if (keyAttr != null && valueAttr != null)
                        {
                            string key = keyAttr.InnerText;
                            string value = valueAttr.InnerText;
                            dictStr[key] = value;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes both embedded packs to their configured paths; ExportResource skips any file
        /// whose content already matches, so calling this on every start rewrites only changed
        /// packs.
        /// </summary>
        public static void ExportLangPackages()
        {
            string dir = lmDirectory.langDir;
            string zhFile = lmDirectory.chinesePackagePath;
            string enFile = lmDirectory.englishPackagePath;
            //导出资源文件到本地文件
            ExportResource(renbeRen.Properties.Resources.Chinese, zhFile);
            ExportResource(renbeRen.Properties.Resources.English, enFile);
        }
        /// <summary>
        /// 导出资源文件到本地的文件
        /// </summary>
        public static void ExportResource(byte[] data, String path)
        {
            try
            {
                // A null resource leaves any existing file untouched.
                if (data == null)
                {
                    return;
                }
                //计算文件的哈希值,如果存在
                byte[] md5File = CetFileMD5(path);
                //计算data的哈希值
                byte[] md5Data = CetDataMD5(data);
                // A missing or unreadable file gives a null hash, so the data is written; only two
                // equal hashes skip the write.
                if (md5File != null && md5Data != null)
                {
                    //如果文件存在，且相等，不更新
                    if (norviNo.norviNo.BinaryIsEqual(md5File, md5Data))
                    {
                        return;
                    }
                }
                // FileMode.Create truncates an existing file before writing. Any error, such as a
                // locked file or a missing directory, is swallowed and the old file may remain.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 计算文件的特征码
        /// </summary>
        public static byte[] CetFileMD5(string path)
        {
            // Null means either that no file exists or that reading failed; callers cannot tell
            // which.
            byte[] retVal = null;
            try
            {
                if (File.Exists(path))
                {
                    FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                    retVal = md5.ComputeHash(file);
                    file.Close();
                }
            }
            catch
            {
            }
            return retVal;
        }
        public static byte[] CetDataMD5(byte[] data)
        {
            // Null only if hashing throws; ExportResource then writes the data without comparing.
            byte[] retVal = null;
            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                retVal = md5.ComputeHash(data);
            }
            catch
            {
            }
            return retVal;
        }
    }
}
