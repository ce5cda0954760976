/*
 * Starts the main form with different arguments and looks at what its runner list holds afterward.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OddsComp.Tests
{
    public class FormMainTests
    {
        private static Control[] ListControlsAfterStart(params string[] args)
        {
            using (FormMain form = new FormMain(args))
            {
                // Show raises Load, which is where FormMain reads the race.
                form.Show();
                return form.Controls.OfType<UserControlUmaList>().Single().Controls.Cast<Control>().ToArray();
            }
        }

        [Fact]
        public void StartShowsTheRaceOfTheKeyGiven()
        {
            // Seven user controls: the header plus one row for each of the six runners.
            Assert.Equal(7, ListControlsAfterStart(Sample.Key).OfType<UserControl>().Count());
            // A key with no data still shows the header alone; no key at all leaves the list
            // empty.
            Assert.IsType<UserControlUmaHeader>(ListControlsAfterStart("2026121306050801").Single());
            Assert.Empty(ListControlsAfterStart());
        }
    }
}
