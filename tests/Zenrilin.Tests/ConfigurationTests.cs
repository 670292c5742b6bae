/*
 * Checks that Configuration survives a trip through config.xml in the host's startup folder. One
 * test fills every kind of setting (numbers, flags, a password, a list, enums and a nested
 * registration user), saves it under "Main", loads it into a fresh instance and compares the
 * values. The other writes a bare root element and checks that Load puts defaults in place of
 * values the instance already held. Both tests use the same file on disk, so they depend on tests
 * not running side by side, which the assembly-wide xUnit setting in ReportTests provides.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Zenrilin.Library.Model;

namespace Zenrilin.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Under dotnet test the host's StartupPath is the SDK's TestHostNetFramework folder
        /// (NoConfigXml puts back what config.xml held there).
        /// </summary>
        static readonly string ConfigPath = Path.Combine(Application.StartupPath, "config.xml");

        [Fact]
        public void SettingsAreSavedToConfigXmlAndLoadedBack()
        {
            // The values differ from the defaults seen in the second test (Version3 against
            // Version2, a port against null, 10 against 60, a non-empty list), so a setting that
            // is never written would fail here instead of passing by default.
            var saved = new Configuration
            {
                Width = 800, Height = 600, PositionX = 10, PositionY = 20, FullScreen = true,
                ClientProtectionPasswordEnabled = true, ClientPassword = "secret", NumberClients = 5, Port = 31650,
                NetworkInterfaces = new List<string> { "lo" }, PauseBeforeReceiving = 10, TimeForResponding = 20,
                TimeForPreviewResults = 5, ReportType = ReportTypes.FinalReport, DebugMode = true,
                GeneratorVersion = GeneratorVersion.Version3,
                RegistrationUsers = new List<RegistrationUser>
                {
                    new RegistrationUser
                    {
                        Id = 7, Call = "SP1ABC", Name = "Anna",
                        Country = new CountryDropDownItem { RegionId = "pl", Title = "Poland", Code = "POL" },
                        Category = new UserCategory { CategoryId = 3, Title = "C - Junior Females" }
                    }
                }
            };
            // The existence check passes the path as its message, so a failure shows which startup
            // folder the host used.
            saved.Save("Main");
            Assert.True(File.Exists(ConfigPath), ConfigPath);
            // A new instance instead of the saved one, so every value asserted below must have
            // come from the file.
            var loaded = new Configuration();
            loaded.Load("Main");

            Assert.True(loaded.IsLoaded);
            // Boxing into object arrays compares the window geometry and the full-screen flag in
            // one assertion and shows all five values on a mismatch.
            Assert.Equal(new object[] { 800, 600, 10, 20, true }, new object[] { loaded.Width, loaded.Height, loaded.PositionX, loaded.PositionY, loaded.FullScreen });
            Assert.True(loaded.ClientProtectionPasswordEnabled);
            Assert.Equal("secret", loaded.ClientPassword);
            Assert.Equal(5, loaded.NumberClients);
            Assert.Equal(31650, loaded.Port);
            Assert.Equal(new[] { "lo" }, loaded.NetworkInterfaces);
            Assert.Equal(new[] { 10, 20, 5 }, new[] { loaded.PauseBeforeReceiving, loaded.TimeForResponding, loaded.TimeForPreviewResults });
            Assert.Equal(ReportTypes.FinalReport, loaded.ReportType);
            Assert.True(loaded.DebugMode);
            Assert.Equal(GeneratorVersion.Version3, loaded.GeneratorVersion);
            // Assert.Single fails if loading produced more than one user, and returns that user.
            var user = Assert.Single(loaded.RegistrationUsers);
            Assert.Equal(new object[] { 7, "SP1ABC", "Anna", "pl", "POL", 3, "C - Junior Females" },
                new object[] { user.Id, user.Call, user.Name, user.Country.RegionId, user.Country.Code, user.Category.CategoryId, user.Category.Title });
        }

        [Fact]
        public void MissingSettingsLoadAsDefaults()
        {
            // Replaces whatever the first test left, so the file holds no settings at all.
            File.WriteAllText(ConfigPath, "<Configuration />");
            // These values differ from the defaults, so finding Version2 and 60 afterwards shows
            // that Load resets missing settings instead of keeping what the instance held.
            var loaded = new Configuration { GeneratorVersion = GeneratorVersion.Version1, PauseBeforeReceiving = 1 };
            loaded.Load("Main");
            Assert.True(loaded.IsLoaded);
            Assert.Equal(GeneratorVersion.Version2, loaded.GeneratorVersion);
            Assert.Equal(60, loaded.PauseBeforeReceiving);
            // Port is nullable and comes back null when absent, while both lists come back empty
            // rather than null.
            Assert.Null(loaded.Port);
            Assert.Empty(loaded.NetworkInterfaces);
            Assert.Empty(loaded.RegistrationUsers);
        }
    }
}
