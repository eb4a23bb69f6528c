/*
 * Holds one version read from a version file's key/value pairs: app and update numbers and an
 * update URL, printed as "app.update".
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public class KVersion
    {
        public int m_nAppVersion;
        public int m_nUpdateVersion;
        public string m_strUpdateWebUrl;

        /// <summary>
        /// 从版本文件的键值读取版本，缺少或不是数字的版本为0
        /// </summary>
        public void setVersion(Dictionary<string, string> info)
        {
            string value;
            info.TryGetValue("AppVersion", out value);
            // A missing key leaves value null and TryParse then sets 0, overwriting any earlier
            // value.
            int.TryParse(value, out m_nAppVersion);
            info.TryGetValue("UpdateVersion", out value);
            int.TryParse(value, out m_nUpdateVersion);
            // A missing key sets the URL to null rather than keeping the old one.
            info.TryGetValue("UpdateWebUrl", out m_strUpdateWebUrl);
        }

        public void Clear()
        {
            m_nAppVersion = 0;
            m_nUpdateVersion = 0;
            m_strUpdateWebUrl = null;
        }

        public override string ToString()
        {
            // Example: app 3, update 12 gives "3.12".
            return m_nAppVersion + "." + m_nUpdateVersion;
        }
    }
}
