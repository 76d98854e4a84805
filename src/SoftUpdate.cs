/*
 * Checks a remote XML version list for a newer build of a named program and reports the result
 * through UpdateFinish. LoadFile and SoftName must be set first; CheckUpdate then compares the
 * Version attribute of each matching Soft element with the version of the assembly at LoadFile.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Update
{
    public delegate void UpdateState(bool isDownload, string downUrl);
    public class SoftUpdate
    {
        const string updateUrl = "http://www.softupdate.example/ver.xml";
        public SoftUpdate() { }
        public SoftUpdate(string loadFile, string softName)
        {
            this.LoadFile = loadFile;
            this.SoftName = softName;
        }
        private string m_DownUrl;
        private string fileVersion;
        private string m_SoftName; 
        private string m_LoadFile;
        public string LoadFile
        {
            set { m_LoadFile = value; }
        }
        public string SoftName
        {
            set { m_SoftName = value; }
        }
        private bool isDownload = false;
        private UpdateState updateState;
        /// <summary>
        /// 更新状态改变事件
        /// </summary>
        public event UpdateState UpdateFinish;
        public void CheckUpdate()
        {
            // Reset so that a check with no matching entry reports false and a null address.
            isDownload = false;
            m_DownUrl = null;
            XmlDocument doc = new XmlDocument();
            doc.Load(updateUrl);
            // When several entries share the name, the last one's values win.
            foreach (XmlElement soft in doc.GetElementsByTagName("Soft"))
                if (soft.GetAttribute("Name") == m_SoftName)
                {
                    fileVersion = soft.GetAttribute("Version");
                    m_DownUrl = soft.GetAttribute("DownUrl");
                    isDownload = new Version(fileVersion) > AssemblyName.GetAssemblyName(m_LoadFile).Version;
                }
            // Not reached if loading the list, parsing a version or reading the assembly throws.
            UpdateFinish?.Invoke(isDownload, m_DownUrl);
        }
    }
}
