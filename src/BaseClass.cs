/*
 * Holds the program's shared state as static members: the keyword being queried, the suggestion
 * table, the local and latest software versions, and the signed-in user's name, level and tips.
 * Login.btnLogin_Click stores the user through SetUser and writes LastSoftVer's fields directly.
 * Until then the getters give an empty name and tips and level 0.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace KeyWord
{
    public enum LogType
    {
        UserLogin
    }

    public class SoftVer
    {
        public string SoftVersionChar = string.Empty;
        public string UrlAddress = string.Empty;
    }

    public static class BaseClass
    {
        /// <summary>
        /// CGetDataClass.GetData reads this as the query it sends, escaped with
        /// Uri.EscapeDataString.
        /// </summary>
        public static string gStrKeyWord = string.Empty;

        // Competition (Key) → keyword (Value), filled by CGetDataClass and emptied by PutData.
        public static Hashtable KeyWordTable = new Hashtable();

        public static SoftVer LocalSoftVer = new SoftVer { SoftVersionChar = typeof(BaseClass).Assembly.GetName().Version.ToString() };

        // The latest version and its download page, as the licence server told them at log-in.
        public static SoftVer LastSoftVer = new SoftVer();

        private static string userName = string.Empty;
        private static int level;
        private static string userTips = string.Empty;

        // Keeps what the licence server answered for the user.
        public static void SetUser(string name, int userLevel, string tips)
        {
            userName = name;
            level = userLevel;
            userTips = tips;
        }

        public static void WriteLog(LogType type, string message)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyWord.log");
            // Each call opens, appends to and closes the file, creating it if missing; a line
            // holds the time to the second, the enum name such as UserLogin, then the message.
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + type + " " + message + Environment.NewLine);
        }

        public static string GetUserName()
        {
            return userName;
        }

        public static int GetLevel()
        {
            return level;
        }

        public static string GetLevelStr()
        {
            // Levels 0 to 3 each have their own label; any other value, negative ones included,
            // gives 未知.
            switch (level)
            {
                case 0:
                    return "未授权";
                case 1:
                    return "试用版";
                case 2:
                    return "标准版";
                case 3:
                    return "高级版";
                default:
                    return "未知";
            }
        }

        public static string GetUserTips()
        {
            return userTips;
        }

        public static string GetSoftName()
        {
            // The assembly must carry an AssemblyProduct attribute, since GetCustomAttribute gives
            // null without one.
            return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(typeof(BaseClass).Assembly, typeof(AssemblyProductAttribute))).Product;
        }
    }
}
