using System.Runtime.InteropServices;
using System.Text;

namespace ThirdRails.Helpers
{
    /// <summary>
    /// Wraps the kernel32 private-profile API; the file path is read on every call, so changing
    /// FilePath redirects later reads and writes.
    /// </summary>
    public class IniFile
    {
        private string _filePath;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
            string def, StringBuilder retVal,
            int size, string filePath);

        public string FilePath
        {
            get => _filePath;
            set => _filePath = value;
        }

        public IniFile(string filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// Write Data to the INI File
        /// </summary>
        /// <PARAM name="Section"></PARAM>
        /// Section name
        /// <PARAM name="Key"></PARAM>
        /// Key Name
        /// <PARAM name="Value"></PARAM>
        /// Value Name
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Passing a null Key or Value to the API deletes the section or key instead of writing
            // it.
            WritePrivateProfileString(Section, Key, Value, FilePath);
        }

        /// <summary>
        /// Read Data Value From the Ini File
        /// </summary>
        /// <PARAM name="Section"></PARAM>
        /// <PARAM name="Key"></PARAM>
        public string IniReadValue(string Section, string Key)
        {
            // Values longer than 254 characters are cut off; a missing key returns an empty
            // string.
            var temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp,
                255, FilePath);
            return temp.ToString();
        }
    }
}
