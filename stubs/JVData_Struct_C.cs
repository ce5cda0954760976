// Stand-in for JVData_Struct_C, the JV-Data record-structure code of the JV-Link SDK, which no
// registry serves. Each record class cuts one record at JV-Data's byte positions (1-origin,
// counted in Shift_JIS bytes) and holds only the fields that Uma and Race read.
using System.Text;

class JVData_Struct_C
{
    private static readonly Encoding Sjis = Encoding.GetEncoding(932);

    /// <summary>
    /// バイト位置 pos から len バイトを切り出す
    /// </summary>
    private static string MidB(byte[] bytes, int pos, int len)
    {
        return Sjis.GetString(bytes, pos - 1, len);
    }

    /// <summary>
    /// 馬毎レース情報 (SE)
    /// </summary>
    public class CJV_SE_RACE_UMA
    {
        public string Wakuban, Umaban, KettoNum, Bamei, SexCD, Barei, Futan;
        public string KisyuCode, KisyuRyakusyo, MinaraiCD, KakuteiJyuni;

        public CJV_SE_RACE_UMA(ref string buff)
        {
            byte[] b = Sjis.GetBytes(buff);
            Wakuban = MidB(b, 28, 1);
            Umaban = MidB(b, 29, 2);
            KettoNum = MidB(b, 31, 10);
            Bamei = MidB(b, 41, 36);
            SexCD = MidB(b, 79, 1);
            Barei = MidB(b, 83, 2);
            Futan = MidB(b, 289, 3);
            KisyuCode = MidB(b, 297, 5);
            KisyuRyakusyo = MidB(b, 307, 8);
            MinaraiCD = MidB(b, 323, 1);
            KakuteiJyuni = MidB(b, 335, 2);
        }
    }

    /// <summary>
    /// 競走馬マスタ (UM)
    /// </summary>
    public class CJV_UM_UMA
    {
        public string KettoNum;
    }

    /// <summary>
    /// 単勝オッズ
    /// </summary>
    public class ODDS_TANSYO_INFO
    {
        public string Umaban, Odds, Ninki;

        public ODDS_TANSYO_INFO(byte[] b, int pos)
        {
            Umaban = MidB(b, pos, 2);
            Odds = MidB(b, pos + 2, 4);
            Ninki = MidB(b, pos + 6, 2);
        }
    }

    /// <summary>
    /// オッズ（単複枠） (O1)
    /// </summary>
    public class CJV_O1_ODDS_TANFUKUWAKU
    {
        public ODDS_TANSYO_INFO[] OddsTansyoInfo = new ODDS_TANSYO_INFO[28];

        public CJV_O1_ODDS_TANFUKUWAKU(ref string buff)
        {
            byte[] b = Sjis.GetBytes(buff);
            for (int i = 0; i < OddsTansyoInfo.Length; i++)
            {
                OddsTansyoInfo[i] = new ODDS_TANSYO_INFO(b, 44 + (8 * i));
            }
        }
    }

    /// <summary>
    /// 馬体重
    /// </summary>
    public class BATAIJYU_INFO
    {
        public string Umaban, BaTaijyu, ZogenFugo, ZogenSa;

        public BATAIJYU_INFO(byte[] b, int pos)
        {
            Umaban = MidB(b, pos, 2);
            BaTaijyu = MidB(b, pos + 38, 3);
            ZogenFugo = MidB(b, pos + 41, 1);
            ZogenSa = MidB(b, pos + 42, 3);
        }
    }

    /// <summary>
    /// 馬体重 (WH)
    /// </summary>
    public class CJV_WH_BATAIJYU
    {
        public BATAIJYU_INFO[] BataijyuInfo = new BATAIJYU_INFO[18];

        public CJV_WH_BATAIJYU(ref string buff)
        {
            byte[] b = Sjis.GetBytes(buff);
            for (int i = 0; i < BataijyuInfo.Length; i++)
            {
                BataijyuInfo[i] = new BATAIJYU_INFO(b, 36 + (45 * i));
            }
        }
    }

    /// <summary>
    /// タイム型データマイニング予想
    /// </summary>
    public class DM_INFO
    {
        public string Umaban, DMTime;

        public DM_INFO(byte[] b, int pos)
        {
            Umaban = MidB(b, pos, 2);
            DMTime = MidB(b, pos + 2, 5);
        }
    }

    /// <summary>
    /// タイム型データマイニング予想 (DM)
    /// </summary>
    public class CJV_DM_INFO
    {
        public DM_INFO[] DMInfo = new DM_INFO[18];

        public CJV_DM_INFO(ref string buff)
        {
            byte[] b = Sjis.GetBytes(buff);
            for (int i = 0; i < DMInfo.Length; i++)
            {
                DMInfo[i] = new DM_INFO(b, 32 + (15 * i));
            }
        }
    }

    /// <summary>
    /// 対戦型データマイニング予想
    /// </summary>
    public class TM_INFO
    {
        public string Umaban, TMScore;

        public TM_INFO(byte[] b, int pos)
        {
            Umaban = MidB(b, pos, 2);
            TMScore = MidB(b, pos + 2, 4);
        }
    }

    /// <summary>
    /// 対戦型データマイニング予想 (TM)
    /// </summary>
    public class CJV_TM_INFO
    {
        public TM_INFO[] TMInfo = new TM_INFO[18];

        public CJV_TM_INFO(ref string buff)
        {
            byte[] b = Sjis.GetBytes(buff);
            for (int i = 0; i < TMInfo.Length; i++)
            {
                TMInfo[i] = new TM_INFO(b, 32 + (6 * i));
            }
        }
    }
}
