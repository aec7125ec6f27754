/*
 * Reads and writes SOUND_FILE and DATA_FILE under [SYSTEM] in CountDownPC.ini beside the
 * executable, in UTF-8. Reading tracks which section each line falls in and overwrites a ref
 * argument only when its key is found. Writing replaces the whole file with just these three
 * lines.
 */
using System;
using System.IO;
using System.Text;

namespace CountDownPC
{
    /// <summary>
    /// INIファイル（アプリケーションフォルダの CountDownPC.ini）の読み書き
    /// </summary>
    public static class clsIniFile
    {
        private const string SECTION = "[SYSTEM]";
        private const string KEY_SOUND_FILE = "SOUND_FILE";
        private const string KEY_DATA_FILE = "DATA_FILE";

        private static string Get_IniFile_Path()
        {
            return Path.Combine(clsCommon.Get_AppPath(), "CountDownPC.ini");
        }

        #region 読込
        /// <summary>
        /// [SYSTEM] の音声ファイル・データファイルを読む。ファイルやキーが無ければ値はそのまま。
        /// </summary>
        public static void Read_IniSystem_Key(ref string aSoundFile, ref string aDataFile)
        {
            string aIniFile = Get_IniFile_Path();
            // A missing file returns at once, leaving both ref arguments as the caller passed
            // them.
            if (File.Exists(aIniFile) == false)
            {
                return;
            }
            bool bSection = false;
            foreach (string aLine in File.ReadAllLines(aIniFile, Encoding.UTF8))
            {
                string aStr = aLine.Trim();
                if (aStr.StartsWith("["))
                {
                    // The comparison is exact and case-sensitive after Trim, so "[system]"
                    // switches the section off.
                    bSection = (aStr == SECTION);
                    continue;
                }
                int aPos = aStr.IndexOf('=');
                if (bSection == false || aPos < 0)
                {
                    continue;
                }
                // Splitting at the first '=' lets the value itself contain '='; "DATA_FILE=a=b"
                // gives the value "a=b".
                string aKey = aStr.Substring(0, aPos).Trim();
                string aValue = aStr.Substring(aPos + 1).Trim();
                // If a key appears twice in the section, the later line wins.
                if (aKey == KEY_SOUND_FILE)
                {
                    aSoundFile = aValue;
                }
                else if (aKey == KEY_DATA_FILE)
                {
                    aDataFile = aValue;
                }
            }
        }
        #endregion

        #region 書込
        /// <summary>
        /// [SYSTEM] に音声ファイル・データファイルを書く
        /// </summary>
        public static void Write_IniSystem_Key(string aSoundFile, string aDataFile)
        {
            // Encoding.UTF8 writes a byte order mark, which the UTF-8 reader above skips.
            File.WriteAllLines(Get_IniFile_Path(), new string[] {
                SECTION,
                KEY_SOUND_FILE + "=" + aSoundFile,
                KEY_DATA_FILE + "=" + aDataFile }, Encoding.UTF8);
        }
        #endregion
    }
}
