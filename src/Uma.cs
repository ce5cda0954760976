/*
 * Holds one race entry built from a fixed-width record string, then filled in step by step by
 * SetOdds, SetBataijyu, SetDM, SetTM and SetSE, each parsing text fields into numbers. Display
 * properties turn the stored numbers into padded text, while the numeric, ForSort and Ms
 * properties supply the values the list sorts compare. SetOdds has to run before SetDM, because
 * SetDM reads IsJogai, which turns true only once SetOdds stores double.MaxValue. Parse errors in
 * the constructor and setters are not caught; only DMTimeMs swallows them.
 */
using AxJVDTLabLib;

using System;
using System.Text;

using System.Text.RegularExpressions;

namespace OddsComp
{
    class Uma
    {
        /// <summary>
        /// 血統登録番号
        /// </summary>
        public string KettoNum { get; private set; }
        /// <summary>
        /// 馬名
        /// </summary>
        public string Name { get; private set; }
        public int SexCD { get; private set; }
        /// <summary>
        /// 馬齢
        /// </summary>
        public int Barei { get; private set; }
        /// <summary>
        /// Joins sex text and age, e.g. SexCD 2 with Barei 4 gives 牝4; an unknown SexCD leaves only
        /// the age digits.
        /// </summary>
        public string Seirei { get { return Sex + Barei.ToString(); } }
        /// <summary>
        /// 枠番
        /// </summary>
        public int Wakuban { get; private set; }
        /// <summary>
        /// 馬番
        /// </summary>
        public int Umaban { get; private set; }
        public string UmabanDisp { get { return Umaban.ToString().PadLeft(2); } }
        /// <summary>
        /// 取消
        /// </summary>
        public bool IsTorikeshi { get; private set; }
        /// <summary>
        /// 負担重量
        /// </summary>
        public double Futan { get; private set; }
        /// <summary>
        /// 騎手見習区分
        /// </summary>
        public string Minarai { get; private set; }
        /// <summary>除外</summary>
        public bool IsJogai { get { return Odds == double.MaxValue; } }
        /// <summary>オッズ</summary>
        public double Odds { get; private set; }
        public string OddsDisp
        {
            get
            {
                // Odds stays 0.0 until SetOdds runs, so unset and cancelled entries both show
                // dashes; 12.3 becomes " 12.3" after F1 formatting and padding to five.
                if (IsTorikeshi || (Odds == 0.0)) return "----";
                return Odds.ToString("F1").PadLeft(5);
            }
        }
        /// <summary>人気</summary>
        public int Ninki { get; private set; }
        private int m_BaTaijyu;
        /// <remarks>単位はkg</remarks>
        public int ZogenSa;
        public string ZogenSaDisp
        {
            get
            {
                // Only positive values get an explicit sign: 4 gives "+4", 0 gives "0", and -6
                // already carries its minus from ToString.
                if (ZogenSa <= 0)
                {
                    return ZogenSa.ToString();
                }
                return "+" + ZogenSa.ToString();
            }
        }
        public int BaTaijyu
        {
            get
            {
                if (BaTaijyuIsInvalid) return 0;
                return m_BaTaijyu;
            }
        }
        /// <summary>
        /// Accepts only 2 through 998; the unset 0 and 999 are both invalid, and BaTaijyu then
        /// reports 0, so such entries sort first in ascending order.
        /// </summary>
        public bool BaTaijyuIsInvalid { get { return (2 > m_BaTaijyu) || (m_BaTaijyu > 998); } }
        public string BaTaijyuDisp
        {
            get
            {
                if (BaTaijyuIsInvalid) return "---";
                return string.Format("{0}({1})", m_BaTaijyu, ZogenSaDisp);
            }
        }
        /// <summary>
        /// 騎手略称
        /// </summary>
        public string KisyuRyakusyo;
        /// <summary>騎手コード</summary>
        public string KisyuCode;
        /// <summary>
        /// SexCD 2 with Barei 4 gives 204, so entries group by sex code first and by age within it
        /// while Barei stays below 100.
        /// </summary>
        public int SeireiForSort { get { return (SexCD * 100) + Barei; } }
        public string Sex { get { return GetSex(SexCD); } }

        /// <summary>
        /// DMタイム
        /// </summary>
        public string DMTime = "";
        /// <summary>
        /// 順位
        /// </summary>
        public int DMTimeRank;
        public string DMTimeRankDisp { get { return DMTimeRank.ToString("00"); } }
        /// <summary>
        /// グラフ値
        /// </summary>
        public double DMTimeGraph;

        /// <summary>
        /// DMタイムを数値に変換
        /// </summary>
        public int DMTimeMs
        {
            get
            {
                int ret = 0;
                try
                {
                    string[] sp = DMTime.Split('.');
                    // Reads minutes.seconds.hundredths: "1.35.42" gives 60000 + 35000 + 420 =
                    // 95420. Empty or malformed text, such as the initial "", throws inside the
                    // try and leaves 0, which sorts first.
                    ret = (int.Parse(sp[0]) * 60 * 1000) + (int.Parse(sp[1]) * 1000) + (int.Parse(sp[2]) * 10);
                }
                catch { }
                return ret;
            }
        }

        /// <summary>
        /// 対戦型マイニング予想
        /// </summary>
        private double m_TMScore;
        /// <summary>
        /// 順位
        /// </summary>
        public int TMScoreRank;
        public string TMScoreRankDisp { get { return TMScoreRank.ToString("00"); } }
        /// <summary>
        /// グラフ値
        /// </summary>
        public double TMScoreGraph;
        public double TMScore
        {
            get
            {
                // Cancelled entries score 0.0 whatever SetTM stored, which puts them last in the
                // descending score sort.
                if (IsTorikeshi) return 0.0;
                return m_TMScore;
            }
        }

        /// <summary>確定着順</summary>
        public int KakuteiJyuni { get; private set; } = 1000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="buff"></param>
        public Uma(ref string buff)
        {
            // The record string goes by reference to the structure that splits out the fields read
            // below; each int.Parse throws if its field is not numeric.
            JVData_Struct_C.CJV_SE_RACE_UMA se = new JVData_Struct_C.CJV_SE_RACE_UMA(ref buff);
            CodeConverter cc = CodeConverter.GetInstance();
            this.KettoNum = se.KettoNum;
            this.Name = se.Bamei.Trim();
            this.SexCD = int.Parse(se.SexCD);
            this.Wakuban = int.Parse(se.Wakuban);
            this.Umaban = int.Parse(se.Umaban);
            this.Barei = int.Parse(se.Barei);
            this.KisyuRyakusyo = se.KisyuRyakusyo.Trim();
            this.KisyuCode = se.KisyuCode;
            this.Futan = double.Parse(se.Futan) / 10.0;
            this.Minarai = cc.Convert("2303", se.MinaraiCD, 0, "");
        }
        /// <summary>
        /// RaceSetEnd
        /// </summary>
        public void RaceSetEnd()
        {
        }
        /// <summary>
        /// Set
        /// </summary>
        /// <param name="um"></param>
        public void Set(JVData_Struct_C.CJV_UM_UMA um)
        {
            if (this.KettoNum != um.KettoNum)
            {
            }
        }
        /// <summary>
        /// SetOdds
        /// -----"*"、"-"で始まる場合と空白の場合はオッズをdouble.MaxValue、人気を99999とし、取消とする
        /// </summary>
        /// <param name="odds"></param>
        /// <param name="ninki"></param>
        public void SetOdds(string odds, string ninki)
        {
            // The first three characters become the integer part with leading zeros stripped, and
            // the rest the fraction: "0123" gives "12.3" and "0015" gives "1.5". This runs before
            // the validity check, so odds needs at least three characters even when it is a
            // marker.
            string cnvOdds = Regex.Replace(odds.Substring(0, 3), "^0+","") + "." + odds.Substring(3);
            if (!isInvalidOdds(odds))
            {
                this.Odds = double.Parse(cnvOdds);
            }
            else
            {
                // MaxValue makes IsJogai true. IsTorikeshi is only ever set to true in this class,
                // so once set it stays set.
                this.Odds = double.MaxValue;
                this.IsTorikeshi = true;
            }

            if (!isInvalidOdds(ninki))
            {
                int ret;
                if (int.TryParse(ninki, out ret))
                {
                    this.Ninki = ret;
                }
                else
                {
                    // Ninki text that passes the marker check but is not an integer also gets
                    // 99999, yet unlike the branch below it leaves the entry uncancelled.
                    this.Ninki = 99999;
                }
            }
            else
            {
                this.Ninki = 99999;
                this.IsTorikeshi = true;
            }
        }
        /// <summary>
        /// invalidなオッズを検出するヘルパ関数
        /// "*"、'-'の場合と、空白の場合を考慮する
        /// </summary>
        /// <param name="odds"></param>
        /// <returns></returns>
        private bool isInvalidOdds(string odds)
        {
            // Checks only the first character, so the string must be non-empty; all-space text
            // passes the marker test but is caught by the Trim check.
            string top = odds.Substring(0, 1);
            return (top == "*") || (top == "-") || (odds.Trim() == "");
        }
        /// <summary>
        /// 馬体重をセット
        /// </summary>
        /// <param name="btInfo"></param>
        public void SetBataijyu(JVData_Struct_C.BATAIJYU_INFO btInfo)
        {
            this.m_BaTaijyu = int.Parse(btInfo.BaTaijyu);
            // The ZogenSa text holds only the magnitude and ZogenFugo the sign, so "006" with "-"
            // ends as -6, and blank text as 0.
            if (btInfo.ZogenSa.Trim() != "")
            {
                this.ZogenSa = int.Parse(btInfo.ZogenSa);
            }
            else
            {
                this.ZogenSa = 0;
            }
            if (btInfo.ZogenFugo.Trim() == "-")
            {
                this.ZogenSa = this.ZogenSa * -1;
            }
        }
        /// <summary>
        /// 性別を取得
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetSex(int code)
        {
            switch (code)
            {
                case 1:
                    return "牡";
                case 2:
                    return "牝";
                case 3:
                    return "せん";
                default:
                    return "";
            }
        }

        /// <summary>
        /// DMをセット
        /// </summary>
        /// <param name="dm_info"></param>
        public void SetDM(JVData_Struct_C.DM_INFO dm_info)
        {
            string dmt = dm_info.DMTime;
            if (!IsJogai)
            {
                // Splits a five-character time one, two, two: "13542" becomes "1.35.42", the form
                // DMTimeMs parses back.
                this.DMTime = string.Format("{0}.{1}.{2}", dmt.Substring(0, 1), dmt.Substring(1, 2), dmt.Substring(3, 2));
            }
            else
            {
                // This becomes 639990 in DMTimeMs, no less than any time the five-character form
                // can give, so excluded entries sort last.
                this.DMTime = "9.99.99";
            }
        }

        /// <summary>
        /// TMの取得
        /// </summary>
        /// <param name="tm_info"></param>
        public void SetTM(JVData_Struct_C.TM_INFO tm_info)
        {
            // The field holds tenths: "853" gives 85.3.
            this.m_TMScore = double.Parse(tm_info.TMScore) / 10.0;
        }

        /// <summary>
        /// SE（確定着順）をセット
        /// </summary>
        /// <param name="se"></param>
        public void SetSE(JVData_Struct_C.CJV_SE_RACE_UMA se)
        {
            int ret = int.Parse(se.KakuteiJyuni);
            // A zero or negative position keeps the previous value, initially 1000, so entries
            // with no finish sort after every placed one.
            if (ret > 0)
            {
                KakuteiJyuni = ret;
            }
        }
    }
}
