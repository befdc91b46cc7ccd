/*
 * Stores and loads a default-language string in a subkey of HKEY_LOCAL_MACHINE, reporting errors
 * only to the console.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace norviNo
{
    public class lmRegistryKey
    {
        /// <summary>
        /// Writing under LocalMachine normally needs administrator rights; without them,
        /// SaveDefaultLanguage catches the exception and returns false.
        /// </summary>
        public static RegistryKey key=Registry.LocalMachine;
        public static readonly string KeyName = @"SOFTWARE\Lanretor";
        public static readonly string Key = @"DefaultLanguage";

        public static string LoadDefaultLanguage()
        {
            string lang=string.Empty;
            try
            {
                RegistryKey keyTmp = key.OpenSubKey(KeyName);
                if (keyTmp != null)
                {
                    Object valueObj = keyTmp.GetValue(Key);
                    if (valueObj != null)
                    {
                        // A non-string value gives null through as, so the result can be null as
                        // well as empty.
                        lang = valueObj as string;
                    }
                    keyTmp.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return lang;
        }
        public static bool SaveDefaultLanguage(string language)
        {
            bool ret=false;
            try
            {
                // CreateSubKey makes the key if needed; it is then closed and reopened with write
                // access before SetValue.
                RegistryKey keyTmp = key.CreateSubKey(KeyName);
                Console.WriteLine(keyTmp.ToString());
                keyTmp.Close();
                keyTmp = key.OpenSubKey(KeyName, true);
                if (keyTmp != null)
                {
                    keyTmp.SetValue(Key, language);
                    ret = true;
                }
                // If the reopen gave null, this call throws and the catch leaves the result false.
                keyTmp.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return ret;
        }
    }
}
