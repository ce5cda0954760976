/*
 * Builds one race's runner list by reading five kinds of JV-Link records for a race key and
 * merging them by horse number. GetUmaListFromJVLink first makes one Uma per SE record, then walks
 * the O1, WH, DM and TM records and hands each per-runner entry to the Uma whose number matches.
 * ReadRecords opens, drains and closes the one shared AxJVLink for each spec in turn, so each read
 * finishes before the next opens.
 */
using AxJVDTLabLib;

using System.Collections.Generic;

namespace OddsComp
{
    /// <summary>
    /// One race, known by its 16-digit race key, whose runners are read through JV-Link.
    /// </summary>
    class Race
    {
        private AxJVLink m_JVLink;
        private string m_RaceKey;

        /// <summary>
        /// 出走馬
        /// </summary>
        public List<Uma> UmaList { get; private set; } = new List<Uma>();

        public Race(AxJVLink jvlink, string raceKey)
        {
            m_JVLink = jvlink;
            m_RaceKey = raceKey;
        }

        /// <summary>
        /// 出走馬一覧を取得し、オッズ、馬体重、DM、TMをセットする
        /// </summary>
        public void GetUmaListFromJVLink()
        {
            // Cleared first so that a second call rebuilds the list instead of doubling it.
            UmaList.Clear();
            foreach (string rec in ReadRecords("0B15", "SE"))
            {
                // Copied into a local because both constructors take the record by ref, and a
                // foreach variable cannot be passed by ref.
                string buff = rec;
                Uma uma = new Uma(ref buff);
                uma.SetSE(new JVData_Struct_C.CJV_SE_RACE_UMA(ref buff));
                UmaList.Add(uma);
            }
            foreach (string rec in ReadRecords("0B31", "O1"))
            {
                string buff = rec;
                foreach (JVData_Struct_C.ODDS_TANSYO_INFO info in new JVData_Struct_C.CJV_O1_ODDS_TANFUKUWAKU(ref buff).OddsTansyoInfo)
                {
                    // The null-conditional call drops entries whose number matches no runner, such
                    // as unused slots of the fixed-size array.
                    FindUma(info.Umaban)?.SetOdds(info.Odds, info.Ninki);
                }
            }
            foreach (string rec in ReadRecords("0B11", "WH"))
            {
                string buff = rec;
                foreach (JVData_Struct_C.BATAIJYU_INFO info in new JVData_Struct_C.CJV_WH_BATAIJYU(ref buff).BataijyuInfo)
                {
                    FindUma(info.Umaban)?.SetBataijyu(info);
                }
            }
            // DM after the odds: SetDM reads IsJogai.
            foreach (string rec in ReadRecords("0B13", "DM"))
            {
                string buff = rec;
                foreach (JVData_Struct_C.DM_INFO info in new JVData_Struct_C.CJV_DM_INFO(ref buff).DMInfo)
                {
                    FindUma(info.Umaban)?.SetDM(info);
                }
            }
            foreach (string rec in ReadRecords("0B17", "TM"))
            {
                string buff = rec;
                foreach (JVData_Struct_C.TM_INFO info in new JVData_Struct_C.CJV_TM_INFO(ref buff).TMInfo)
                {
                    FindUma(info.Umaban)?.SetTM(info);
                }
            }
        }

        /// <summary>
        /// Reads every record of one kind for this race; a spec with no data gives none.
        /// </summary>
        private List<string> ReadRecords(string dataspec, string recordSpec)
        {
            List<string> list = new List<string>();
            // Any nonzero return from JVRTOpen ends the read with an empty list.
            if (m_JVLink.JVRTOpen(dataspec, m_RaceKey) != 0) return list;
            string buff;
            int size;
            string filename;
            // JVRead returns the record's size, so zero at the end of data, or a negative value,
            // ends the loop.
            while (m_JVLink.JVRead(out buff, out size, out filename) > 0)
            {
                // Records of other kinds in the same stream are skipped by their two-character
                // prefix.
                if (buff.StartsWith(recordSpec))
                {
                    list.Add(buff);
                }
            }
            m_JVLink.JVClose();
            return list;
        }

        /// <summary>
        /// 馬番で出走馬を探す; null for an empty slot.
        /// </summary>
        private Uma FindUma(string umaban)
        {
            // Umaban is formatted with two digits, so runner 3 matches the record field "03".
            return UmaList.Find(u => u.Umaban.ToString("00") == umaban);
        }
    }
}
