/*
 * Checks the list control's layout, rebuilding, sorting and row selection on the sample race. Rows
 * are identified by their runner's Umaban. They are ordered by Top, so the tests read the order
 * the user sees rather than the order GetUmaPanelList returns.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OddsComp.Tests
{
    public class UmaListTests
    {
        private static UserControlUmaList ShowSample()
        {
            UserControlUmaList list = new UserControlUmaList();
            list.ShowUmaList(Sample.Race(Sample.Key));
            return list;
        }

        private static string RowText(Control panel)
        {
            // Labels are joined by their Left position, which gives the on-screen column order
            // rather than the order the controls were added.
            return string.Join("|", panel.Controls.Cast<Control>().OrderBy(c => c.Left).Select(c => c.Text));
        }

        private static int[] ShownOrder(UserControlUmaList list)
        {
            // Sorting by Top gives the order on screen, whatever order the panels are stored in.
            return list.GetUmaPanelList().OrderBy(p => p.Top).Select(p => p.Uma.Umaban).ToArray();
        }

        [Fact]
        public void ShowsOneFilledRowPerRunnerUnderTheHeader()
        {
            UserControlUmaList list = ShowSample();
            UserControlUmaHeader header = list.Controls.OfType<UserControlUmaHeader>().Single();

            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, ShownOrder(list));
            // No row may overlap the header.
            Assert.True(list.GetUmaPanelList().All(p => p.Top >= header.Bottom));
            Assert.Equal(" 2|サクラノユメ|牝3|452(-6)|▲佐藤翼|54.0| 12.3|1.34.12|81.3|1", RowText(list.GetUmaPanelList()[1]));
            // A runner with no placing leaves the last column blank instead of showing 1000.
            Assert.Equal(" 3|アオイホシ|せん5|---|鈴木一|56.0|----|9.99.99|0.0|", RowText(list.GetUmaPanelList()[2]));

            // Showing a race again must dispose of every control of the one before, the header
            // included; Clear must do the same.
            Control[] shown = list.Controls.Cast<Control>().ToArray();
            list.ShowUmaList(Sample.Race(Sample.Key));
            Assert.True(shown.All(c => c.IsDisposed));
            shown = list.Controls.Cast<Control>().ToArray();
            list.Clear();
            Assert.True(shown.All(c => c.IsDisposed));
        }

        [Fact]
        public void HeaderClickResortsRowsAndMarksThatHeader()
        {
            UserControlUmaList list = ShowSample();
            UserControlUmaHeader header = list.Controls.OfType<UserControlUmaHeader>().Single();
            // Each header click sorts by that column, and each array is the order expected for the
            // sample data; clicking 馬番 last brings back number order.
            var expected = new (string, int[])[]
            {
                ("馬名", new[] { 3, 6, 2, 1, 4, 5 }),
                ("性齢", new[] { 4, 1, 6, 2, 5, 3 }),
                ("馬体重", new[] { 3, 2, 6, 1, 5, 4 }),
                ("騎手", new[] { 5, 2, 6, 1, 3, 4 }),
                ("斤量", new[] { 2, 5, 3, 1, 6, 4 }),
                ("オッズ", new[] { 4, 1, 6, 2, 5, 3 }),
                ("タイム型", new[] { 4, 2, 1, 6, 5, 3 }),
                ("対戦型", new[] { 4, 2, 1, 5, 6, 3 }),
                ("着", new[] { 2, 4, 1, 6, 5, 3 }),
                ("馬番", new[] { 1, 2, 3, 4, 5, 6 }),
            };
            foreach (var (text, order) in expected)
            {
                Sample.Click(header.Controls.Cast<Control>().Single(c => c.Text == text));

                Assert.Equal(order, ShownOrder(list));
                // After each click, only the clicked header label is bold and blue.
                Assert.Equal(new[] { text }, header.Controls.Cast<Control>().Where(c => c.Font.Bold && c.ForeColor == Color.Blue).Select(c => c.Text));
                // Re-sorting keeps the first row directly under the header.
                Assert.Equal(header.Bottom, list.GetUmaPanelList().Min(p => p.Top));
            }
        }

        [Fact]
        public void RowClickHighlightsOnlyThatRow()
        {
            UserControlUmaList list = ShowSample();
            var panels = list.GetUmaPanelList();

            // Clicking a label inside a row selects that row, since every label shares the row's
            // click handler.
            Sample.Click(panels[0].Controls[0]);
            Assert.Equal(Color.LightSkyBlue, panels[0].BackColor);

            // Selecting another row takes the highlight off the first one.
            Sample.Click(panels[3]);
            Assert.Equal(new[] { 4 }, panels.Where(p => p.BackColor == Color.LightSkyBlue).Select(p => p.Uma.Umaban));
        }
    }
}
