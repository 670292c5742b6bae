using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenrilin.Client;
using Zenrilin.Library.Model;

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

        [Fact]
        public void LoginRefusesTheUnknownCategoryWithItsMessage()
        {
            var form = new Login();
            string error = null;
            form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() =>
            {
                var category = (ComboBox)form.Controls.Find("cmbCategory", true).Single();
                var login = (Button)form.Controls.Find("btnLogin", true).Single();
                form.Controls.Find("txtName", true).Single().Text = "ANNA NOWAK";
                ((ComboBox)form.Controls.Find("cmbCountry", true).Single()).SelectedIndex = 1;
                // The first category, Unknown, counts as no choice.
                login.PerformClick();
                error = ((ErrorProvider)typeof(Login).GetField("Validator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).GetError(category);

                category.SelectedIndex = 1;
                login.PerformClick();
            }));

            // The first click is refused (the form stays open), the second logs in.
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal("Select your category.", error);
            Assert.Equal(UserCategories.YoungsterFemales, form.User.Category);
        }

        /// <summary>
        /// In training the client's own competition writes its report into the client's Reports
        /// folder in the same second as the client saves the answer: both files stay.
        /// </summary>
        [Fact]
        public void TrainingAnswerFileAndCompetitionReportBothStay()
        {
            var reports = Path.Combine(Application.StartupPath, "Reports");
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var main = new Main())
            {
                var user = (User)typeof(Main).GetProperty("User", flags).GetValue(main);
                user.UserId = 77;
                user.Name = "JAN";
                user.Category = UserCategories.Males;
                var competition = new Competition(new[] { user }, main.Configuration);
                foreach (var file in Directory.GetFiles(reports, "77_*.xml"))
                    File.Delete(file);

                typeof(Main).GetMethod("WriteReportToFile", flags).Invoke(main, new object[] { new List<MorseData>() });
                typeof(Competition).GetMethod("WriteReportToFile", flags).Invoke(competition, new object[] { new CompetitionReport { UserId = 77, Name = "JAN", Country = user.Country, Category = UserCategories.Males } });

                // Both are written on their own threads.
                for (int i = 0; i < 50 && Directory.GetFiles(reports, "77_*.xml").Length < 2; i++)
                    Thread.Sleep(100);
                Assert.Equal(2, Directory.GetFiles(reports, "77_*.xml").Length);
            }
        }
    }
}
