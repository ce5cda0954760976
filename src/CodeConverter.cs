using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace OddsComp
{
    /// <summary>
    /// Turns a code of a JV-Data code table into its name. The table is read once from
    /// CodeTable.csv beside the program: one row a code, "codeNo,code,name0,name1,...".
    /// </summary>
    class CodeConverter
    {
        private static CodeConverter m_Instance;
        private Dictionary<string, string[]> m_Table = new Dictionary<string, string[]>();

        private CodeConverter()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CodeTable.csv");
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] sp = line.Split(',');
                m_Table[sp[0] + "," + sp[1]] = sp.Skip(2).ToArray();
            }
        }

        public static CodeConverter GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new CodeConverter();
            }
            return m_Instance;
        }

        /// <summary>
        /// Name column index of the row for (codeNo, code), else defaultValue.
        /// </summary>
        public string Convert(string codeNo, string code, int index, string defaultValue)
        {
            string[] names;
            if (m_Table.TryGetValue(codeNo + "," + code, out names) && (index < names.Length))
            {
                return names[index];
            }
            return defaultValue;
        }
    }
}
