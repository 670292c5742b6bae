/*
 * Defines the report kinds and the settings contract for a competition. It covers client password
 * protection, timing values, network port and interfaces, report type, registered users and
 * generator version.
 */
using System.Collections.Generic;
namespace Zenrilin.Library.Model
{
    public enum ReportTypes { IndividualReport = 0, FinalReport = 1, IndividualSplitedReport = 2 }
    public interface ICompetitionConfiguration
    {
        bool ClientProtectionPasswordEnabled { get; set; }

        string ClientPassword { get; set; }

        int PauseBeforeReceiving { get; set; }

        int TimeForResponding { get; set; }

        int TimeForPreviewResults { get; set; }

        /// <summary>
        /// Port is nullable, so readers must handle the case where it has no value.
        /// </summary>
        int? Port { get; set; }

        List<string> NetworkInterfaces { get; set; }

        ReportTypes ReportType { get; set; }

        List<RegistrationUser> RegistrationUsers { get; set; }

        GeneratorVersion GeneratorVersion { get; set; }
    }
}
