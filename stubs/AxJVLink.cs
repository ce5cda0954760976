// Stand-in for the JV-Link ActiveX control (AxJVDTLabLib.AxJVLink), a Windows COM program that
// fetches JRA-VAN's horse-racing data from its servers and can't be had here. It serves the
// records of text files instead: <JVLINK_DATA>/<dataspec>/<key>.txt, one record a line (UTF-8),
// handed out one a JVRead in file order with CR LF at the end, as JV-Link hands them.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AxJVDTLabLib
{
    class AxJVLink
    {
        private string m_DataPath = "";
        private string m_FileName = "";
        private Queue<string> m_Records = new Queue<string>();

        /// <summary>
        /// 初期化: the data folder is read from the environment variable JVLINK_DATA.
        /// </summary>
        public int JVInit(string sid)
        {
            m_DataPath = System.Environment.GetEnvironmentVariable("JVLINK_DATA") ?? "";
            return 0;
        }

        /// <summary>
        /// 速報系データの取得要求: 0 when opened, -1 when there is no data for the spec and key.
        /// </summary>
        public int JVRTOpen(string dataspec, string key)
        {
            string path = Path.Combine(m_DataPath, dataspec, key + ".txt");
            if (!File.Exists(path)) return -1;
            m_FileName = Path.GetFileName(path);
            m_Records = new Queue<string>(File.ReadAllLines(path, Encoding.UTF8));
            return 0;
        }

        /// <summary>
        /// 読み込み: the record's length in Shift_JIS bytes, 0 when all are read.
        /// </summary>
        public int JVRead(out string buff, out int size, out string filename)
        {
            filename = m_FileName;
            if (m_Records.Count == 0)
            {
                buff = "";
                size = 0;
                return 0;
            }
            buff = m_Records.Dequeue() + "\r\n";
            size = Encoding.GetEncoding(932).GetByteCount(buff);
            return size;
        }

        public int JVClose()
        {
            m_Records.Clear();
            return 0;
        }
    }
}
