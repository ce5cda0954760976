/*
 * Reads the sample race and checks every field of each runner after the SE, odds, weight and
 * mining records are merged.
 */
using System.Linq;
using Xunit;

namespace OddsComp.Tests
{
    public class RaceTests
    {
        [Fact]
        public void SampleRaceGivesEveryFieldOfItsRunnersInUmabanOrder()
        {
            Race race = Sample.Race(Sample.Key);
            race.GetUmaListFromJVLink();
            // Read twice to check that the list is rebuilt rather than appended to.
            race.GetUmaListFromJVLink();

            // Runner 3 has no odds and no weight, and its row shows the values held when nothing
            // was set, such as KakuteiJyuni 1000.
            Assert.Equal(new[]
            {
                "1|1|2022100001|ハヤテノツバサ|牡4|57.0|01201|田中健|  4.5|2|480(+4)|1.34.56|72.5|3",
                "2|2|2022100002|サクラノユメ|牝3|54.0|01301|▲佐藤翼| 12.3|4|452(-6)|1.34.12|81.3|1",
                "3|3|2022100003|アオイホシ|せん5|56.0|01150|鈴木一|----|99999|---|9.99.99|0.0|1000",
                "4|4|2022100004|ヒカリノミチ|牡3|58.0|01088|高橋誠|  2.1|1|502(0)|1.33.98|95.0|2",
                "5|5|2022100005|ミドリノカゼ|牝4|55.0|01222|伊藤光|152.3|5|490(+2)|1.35.20|70.0|5",
                "6|6|2022100006|キタノオウジャ|牡6|57.5|01099|渡辺学|  8.7|3|470(-10)|1.35.00|68.8|4",
            }, race.UmaList.Select(u => string.Join("|", u.Umaban, u.Wakuban, u.KettoNum, u.Name, u.Seirei,
                u.Futan.ToString("F1"), u.KisyuCode, u.Minarai + u.KisyuRyakusyo, u.OddsDisp, u.Ninki,
                u.BaTaijyuDisp, u.DMTime, u.TMScore.ToString("F1"), u.KakuteiJyuni)));
            // Only runner 3 counts as both IsTorikeshi and IsJogai after the read.
            Assert.Equal(new[] { 3 }, race.UmaList.Where(u => u.IsTorikeshi && u.IsJogai).Select(u => u.Umaban));

            // Setting blank odds and blank Ninki is enough to make runner 1 read as IsTorikeshi
            // and IsJogai as well.
            race.UmaList[0].SetOdds("    ", "  ");
            Assert.Equal(new[] { 1, 3 }, race.UmaList.Where(u => u.IsTorikeshi && u.IsJogai).Select(u => u.Umaban));
        }
    }
}
