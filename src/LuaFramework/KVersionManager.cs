/*
 * Holds the local and server version records, fills each by parsing key=value version text, and
 * compares them to decide whether an app or resource update is due. Each text is parsed into its
 * own dictionary, which is then passed to the matching KVersion through setVersion. The comparison
 * methods read only the numeric app and update fields. Clear empties both records and both
 * dictionaries, and it must run before the same side is parsed again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class KVersionManager : Manager
    {
        /// <summary>
        /// Filled only by ParseVersionFile with bIsLocal true. The server record below is filled
        /// the same way with false.
        /// </summary>
        private KVersion m_LocalVersion = new KVersion();
        private KVersion m_ServerVersion = new KVersion();
        private Dictionary<string, string> m_LocalVersionInfo = new Dictionary<string, string>();
        private Dictionary<string, string> m_ServerVersionInfo = new Dictionary<string, string>();

        void Awake()
        {
            Init();
        }

        void Init()
        {
            Debuger.Log("KVersionManager was Inited");
        }

        /// <summary>
        /// 获得当前显示的版本号
        /// </summary>
        public string GetCurVersionString()
        {
            // Each field counts on its own. For example, local app 1 update 5 against server app 1
            // update 6 shows the server string, and this would hold even if the server app number
            // were lower.
            if (m_ServerVersion.m_nAppVersion > m_LocalVersion.m_nAppVersion ||
                m_ServerVersion.m_nUpdateVersion > m_LocalVersion.m_nUpdateVersion)
            {
                return m_ServerVersion.ToString();
            }
            return m_LocalVersion.ToString();
        }
        /// <summary>
        /// 获得版本文件路径
        /// </summary>
        public string GetVersionFilePath()
        {
            return "lua/config/version.txt";
        }

        /// <summary>
        /// 去下载新版本
        /// </summary>
        public void GotoWebSite()
        {
            Application.OpenURL(m_ServerVersion.m_strUpdateWebUrl);
        }

        /// <summary>
        /// 解析版本文件
        /// </summary>
        public void ParseVersionFile(string versioninfo, bool bIsLocal)
        {
            // Lines are split only on '\n'. A trailing '\r' from CRLF text is removed later by
            // Trim on the key and value.
            string[] line = versioninfo.Split('\n');
            for (int i = 0; i < line.Length; ++i)
            {
                if (string.IsNullOrEmpty(line[i]))
                    continue;
                // Splitting on the first '=' only keeps any later '=' in the value, so "k=a=b"
                // yields key "k" and value "a=b". Lines with no '=' are skipped.
                string[] separator = line[i].Split('=', 2);
                if (separator.Length < 2)
                    continue;
                if (bIsLocal)
                {
                    // Dictionary.Add throws on a repeated key. That covers a key repeated within
                    // one text and a key left from an earlier parse of the same side without
                    // Clear.
                    m_LocalVersionInfo.Add(separator[0].Trim(), separator[1].Trim());
                }
                else
                {
                    m_ServerVersionInfo.Add(separator[0].Trim(), separator[1].Trim());
                }
            }
            if (bIsLocal)
            {
                m_LocalVersion.setVersion(m_LocalVersionInfo);
            }
            else
            {
                m_ServerVersion.setVersion(m_ServerVersionInfo);
            }
        }
        /// <summary>
        /// 检测app更新
        /// </summary>
        public bool CheckAppUpdate()
        {
            bool bRet = false;
            // The test is strictly greater, so equal numbers mean no app update.
            if (m_ServerVersion.m_nAppVersion > m_LocalVersion.m_nAppVersion)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// 检测资源更新
        /// </summary>
        public bool CheckResourceUpdate()
        {
            bool bRet = false;
            if (m_ServerVersion.m_nUpdateVersion > m_LocalVersion.m_nUpdateVersion)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// 清理
        /// </summary>
        public void Clear()
        {
            Debuger.Log("KVersionManager was Clear");
            m_LocalVersion.Clear();
            m_ServerVersion.Clear();
            m_LocalVersionInfo.Clear();
            m_ServerVersionInfo.Clear();
        }

        /// <summary>
        /// 当销毁程序
        /// </summary>
        public void Close()
        {
            Debuger.Log("~KVersionManager was Close");
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        void OnDestroy()
        {
            Debuger.Log("~KVersionManager was destroyed");
        }
    }
}
