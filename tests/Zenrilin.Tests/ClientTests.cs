using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenrilin.Client;

namespace Zenrilin.Tests
{
    /// <summary>
    /// The client's forms as Main opens them; they need a display (Xvfb).
    /// </summary>
    public class ClientTests
    {
        [Fact]
        public void SpeedSelectorTakesAtMostTenSpeeds()
        {
            using (var form = new SpeedSelector())
            {
                // Eleven speeds from the second list on: the eleventh tick is refused.
                form.SpeedReceiving = Enumerable.Range(11, 11).Select(o => o * 10).ToList();

                Assert.Equal(Enumerable.Range(11, 10).Select(o => o * 10), form.SpeedReceiving);
            }
        }

        [Fact]
        public void SpeedSelectorListsEverySpeedFrom20To400()
        {
            using (var form = new SpeedSelector())
            {
                var lists = form.Controls.Find("panel2", true).Single().Controls.Cast<CheckedListBox>().OrderBy(o => o.Name);

                Assert.Equal(Enumerable.Range(2, 39).Select(o => (o * 10).ToString()), lists.SelectMany(o => o.Items.Cast<string>()));
            }
        }
    }
}
