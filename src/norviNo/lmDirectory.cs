/*
 * Builds paths to the configuration file and to the Chinese and English language packs under the
 * user's Personal (Documents) folder. Each read of a directory property creates that folder if it
 * is missing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace norviNo
{
    public class lmDirectory
    {
        #region  configDir 配置文件目录

        /// <summary>
        /// The leading and trailing backslashes let this be appended directly to the folder path,
        /// with file names appended after it.
        /// </summary>
        private static string dirName = @"\GARDENIA\H6\";
        private static string configFileName = "AxGARDENIA.xml";
        private static string langFolderName = @"languages\";
        private static string chinesePackageName = "Chinese.xml";
        private static string englishPackageName = "English.xml";

        public static string configDir
        {
            get
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                try
                {
                    path += dirName;
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
                catch (Exception)
                {
                    
                }
                // The path is returned even if creating the folder failed, because the exception
                // is swallowed, so the folder may not exist.
                return path;
            }
        }
        #endregion

        #region  configPath 配置的文件目录
        public static string configPath
        {
            // Reading this runs configDir, so it may create the folder as a side effect.
            get { return configDir + configFileName; }
        }
        #endregion

        #region  langDir   语言包目录
        public static string langDir
        {
            get
            {
                // This is built on configDir, so both the config folder and the languages folder
                // get created here.
                string path = configDir + langFolderName;
                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
                catch (Exception)
                {

                }
                return path;
            }
        }
        #endregion

        #region  chinesePackagePath 中文语言包路径
        public static string chinesePackagePath
        {
            get { return langDir + chinesePackageName; }
        }
        #endregion


        #region  englishPackagePath 英文语言包路径
        public static string englishPackagePath
        {
            get { return langDir + englishPackageName; }
        }
        #endregion

        #region  currWorkDir //当前工作目录
        public static string currWorkDir
        {
            // Always returns an empty string.
            get { return string.Empty; }
        }
        #endregion
    }
}
