#region

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Xml;

#endregion

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Configuration
    /// </summary>
    public class Configuration : ICompetitionConfiguration
    {
        #region Private variables

        /// <summary>
        /// Load falls back to 60, 30 and 15 when an element is missing, so those numbers must stay
        /// in step with these field defaults.
        /// </summary>
        private string clientPassword = "Zenrilin";
        private int pauseBeforeReceiving = 60;
        private int timeForResponding = 30;
        private int timeForPreviewResults = 15;
        private ReportTypes reportType = ReportTypes.IndividualSplitedReport;
        private List<RegistrationUser> registrationUsers = new List<RegistrationUser>();

        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Configuration"/> class.
        /// </summary>
        public Configuration()
        {
            GeneratorVersion = GeneratorVersion.Version2;
        }

        #endregion

        #region Public properties

        #region IFormProperties

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets the position X.
        /// </summary>
        /// <value>The position X.</value>
        public int PositionX { get; set; }

        /// <summary>
        /// Gets or sets the position Y.
        /// </summary>
        /// <value>The position Y.</value>
        public int PositionY { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [full screen].
        /// </summary>
        /// <value><c>true</c> if [full screen]; otherwise, <c>false</c>.</value>
        public bool FullScreen { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [menu visible].
        /// </summary>
        /// <value><c>true</c> if [menu visible]; otherwise, <c>false</c>.</value>
        public bool MenuVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [status visible].
        /// </summary>
        /// <value><c>true</c> if [status visible]; otherwise, <c>false</c>.</value>
        public bool StatusVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [toolbar visible].
        /// </summary>
        /// <value><c>true</c> if [toolbar visible]; otherwise, <c>false</c>.</value>
        public bool ToolbarVisible { get; set; }

        #endregion

        /// <summary>
        /// Gets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</value>
        public bool IsLoaded { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether [client protection password enabled].
        /// </summary>
        /// <value><c>true</c> if [client protection password enabled]; otherwise, <c>false</c>.</value>
        public bool ClientProtectionPasswordEnabled { get; set; }

        /// <summary>
        /// Gets or sets the client password.
        /// </summary>
        /// <value>The client password.</value>
        public string ClientPassword
        {
            get { return clientPassword; }
            set { clientPassword = value; }
        }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public int? Port { get; set; }

        /// <summary>
        /// Gets or sets the network interfaces.
        /// </summary>
        /// <value>The network interfaces.</value>
        public List<string> NetworkInterfaces { get; set; }

        /// <summary>
        /// Gets or sets the number clients.
        /// </summary>
        /// <value>The number clients.</value>
        public int? NumberClients { get; set; }

        /// <summary>
        /// Gets or sets the pause before receiving.
        /// </summary>
        /// <value>The pause before receiving.</value>
        public int PauseBeforeReceiving
        {
            get { return pauseBeforeReceiving; }
            set { pauseBeforeReceiving = value; }
        }

        /// <summary>
        /// Gets or sets the time for responding.
        /// </summary>
        /// <value>The time for responding.</value>
        public int TimeForResponding
        {
            get { return timeForResponding; }
            set { timeForResponding = value; }
        }

        /// <summary>
        /// Gets or sets the time for preview results.
        /// </summary>
        /// <value>The time for preview results.</value>
        public int TimeForPreviewResults
        {
            get { return timeForPreviewResults; }
            set { timeForPreviewResults = value; }
        }

        /// <summary>
        /// Gets or sets the type of the report.
        /// </summary>
        /// <value>The type of the report.</value>
        public ReportTypes ReportType
        {
            get { return reportType; }
            set { reportType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [debug mode].
        /// </summary>
        /// <value><c>true</c> if [debug mode]; otherwise, <c>false</c>.</value>
        public bool DebugMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Auto Print Report].
        /// </summary>
        /// <value><c>true</c> if [Auto Print Report]; otherwise, <c>false</c>.</value>
        public bool AutoPrintReport { get; set; }

        /// <summary>
        /// Gets or sets the printer.
        /// </summary>
        /// <value>The printer.</value>
        public string Printer { get; set; }

        /// <summary>
        /// Gets or sets the version of the generator.
        /// </summary>
        /// <value>
        /// The version of the generator.
        /// </value>
        public GeneratorVersion GeneratorVersion { get; set; }

        /// <summary>
        /// Gets or sets the registration users.
        /// </summary>
        /// <value>
        /// The registration users.
        /// </value>
        public List<RegistrationUser> RegistrationUsers
        {
            get
            {
                if (registrationUsers == null)
                {
                    registrationUsers = new List<RegistrationUser>();
                }

                return registrationUsers;
            }
            // A null assignment is replaced by an empty list, so the getter never returns null.
            set { registrationUsers = value == null ? new List<RegistrationUser>() : value; }
        }

        #endregion

        /// <summary>
        /// Saves the specified form name.
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        public void Save(string formName)
        {
            // Any exception is swallowed, so a failed save leaves the previous file in place and
            // reports nothing.
            try
            {
                XElement clientProtectionNode = null;

                // The element is written only when enabled, and Load reads a missing element as
                // false.
                if (ClientProtectionPasswordEnabled)
                {
                    clientProtectionNode = new XElement("ClientProtection", ClientProtectionPasswordEnabled);
                }

                XElement passwordNode = null;

                // A blank password is omitted. Load then keeps the current value, which is the
                // field default.
                if (!string.IsNullOrWhiteSpace(ClientPassword))
                {
                    passwordNode = new XElement("Password", ClientPassword);
                }

                XElement numberNode = null;

                if (NumberClients.HasValue)
                {
                    numberNode = new XElement("NumberClients", NumberClients.Value);
                }

                XElement portNode = null;

                if (Port.HasValue)
                {
                    portNode = new XElement("Port", Port.Value);
                }

                XElement netInterfacesNode = null;

                // A null list is omitted, and Load turns a missing element into an empty list, not
                // null.
                if (NetworkInterfaces != null)
                {
                    netInterfacesNode = new XElement("NetworkInterfaces", NetworkInterfaces.Select(o => new XElement("Interface", o)).ToList());
                }

                var timeBeforeReceivingNode = new XElement("PauseBeforeReceiving", PauseBeforeReceiving);

                var timeForRespondingNode = new XElement("TimeForResponding", TimeForResponding);

                var timeForPreviewResultsNode = new XElement("TimeForPreviewResults", TimeForPreviewResults);

                // The enum is stored as its integer value, so renumbering ReportTypes members
                // changes the meaning of existing files.
                var reportTypeNode = new XElement("ReportType", (int)ReportType);

                var debugModeNode = new XElement("DebugMode", DebugMode);

                var autoPrintReportNode = new XElement("AutoPrintReport", AutoPrintReport);

                var printerNode = new XElement("Printer", Printer);

                var generatorVersionNode = new XElement("GeneratorVersion", (int)GeneratorVersion);

                var registrationUsersNode = new XElement("RegistrationUsers", RegistrationUsers.Select(o => o.ToXElement()).ToList());

                // The file lives beside the executable, so the process needs write access to that
                // folder.
                var path = Path.Combine(System.Windows.Forms.Application.StartupPath, "config.xml");
                // The window elements other forms saved (those with the children SetConfigByForm
                // writes) are kept from the file; an unreadable file keeps none.
                List<XElement> otherForms = null;
                try { otherForms = XElement.Load(path).Elements().Where(o => o.Name != formName && o.Element("FullScreen") != null).ToList(); }
                catch { }
                // XElement skips null content, so each omitted setting is simply absent from the
                // file.
                var documentNode = new XElement(
                    "Configuration", SetConfigByForm(formName), otherForms,
                    clientProtectionNode, 
                    passwordNode, 
                    numberNode, 
                    portNode, 
                    netInterfacesNode, 
                    timeBeforeReceivingNode, 
                    timeForRespondingNode, 
                    timeForPreviewResultsNode, 
                    reportTypeNode, 
                    debugModeNode, 
                    autoPrintReportNode, 
                    printerNode,
                    registrationUsersNode,
                    generatorVersionNode);
                documentNode.Save(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the specified form name.
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        public void Load(string formName)
        {
            // The first parse failure aborts the remaining assignments and leaves IsLoaded false.
            // Properties already assigned keep their newly read values.
            try
            {
                var document = XElement.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "config.xml"));
                var printers = PrinterDevice.GetPrinters();
                GetConfigByForm(document, formName);
                ClientProtectionPasswordEnabled = document.Element("ClientProtection") == null
                                                            ? false
                                                            : bool.Parse(document.Element("ClientProtection").Value);
                // A missing element keeps the current value instead of resetting it.
                ClientPassword = document.Element("Password") == null ? ClientPassword : document.Element("Password").Value;
                NumberClients = document.Element("NumberClients") == null
                                        ? null
                                        : (int?)Int32.Parse(document.Element("NumberClients").Value);
                Port = document.Element("Port") == null ? null : (int?)Int32.Parse(document.Element("Port").Value);
                NetworkInterfaces = document.Element("NetworkInterfaces") == null
                                        ? new List<string>()
                                        : document.Element("NetworkInterfaces")
                                                  .Elements("Interface")
                                                  .Select(o => o.Value)
                                                  .ToList();
                PauseBeforeReceiving = document.Element("PauseBeforeReceiving") == null ? 60 : Int32.Parse(document.Element("PauseBeforeReceiving").Value);
                TimeForResponding = document.Element("TimeForResponding") == null
                                        ? 30
                                        : Int32.Parse(document.Element("TimeForResponding").Value);
                TimeForPreviewResults = document.Element("TimeForPreviewResults") == null
                                            ? 15
                                            : Int32.Parse(document.Element("TimeForPreviewResults").Value);
                // A missing element keeps the current field value.
                ReportType = document.Element("ReportType") == null
                                 ? reportType
                                 : (ReportTypes)Int32.Parse(document.Element("ReportType").Value);
                DebugMode = document.Element("DebugMode") == null ? false : bool.Parse(document.Element("DebugMode").Value);
                Printer = document.Element("Printer") == null ? null : document.Element("Printer").Value;
                GeneratorVersion = (GeneratorVersion)(document.Element("GeneratorVersion") == null ? 1 : Int32.Parse(document.Element("GeneratorVersion").Value));
                if (document.Element("RegistrationUsers") != null)
                {
                    // Every child element is deserialized as a RegistrationUser, whatever its
                    // name.
                    RegistrationUsers = document.Element("RegistrationUsers")
                                          .Elements()
                                          .Select(o => o.FromXElement<RegistrationUser>())
                                          .ToList();
                }
                else
                {
                    RegistrationUsers = new List<RegistrationUser>();
                }

                // AutoPrintReport is read only when the saved printer matches an installed one by
                // name, ignoring case. Otherwise the printer is cleared and AutoPrintReport keeps
                // its current value.
                if (printers.Any() && printers.Where(o => o.Name.Equals(Printer, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    AutoPrintReport = document.Element("AutoPrintReport") == null ? false : bool.Parse(document.Element("AutoPrintReport").Value);
                }
                else
                {
                    Printer = null;
                }

                IsLoaded = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A null form name produces no element, and XElement then ignores it. ConfigurationSave
        /// passes null for forms without the UseConfig attribute.
        /// </summary>
        private XElement SetConfigByForm(string formName)
        {
            if (formName == null)
            {
                return null;
            }

            return new XElement(
                formName, 
                new XElement("Width", Width), 
                new XElement("Height", Height), 
                new XElement("PositionX", PositionX), 
                new XElement("PositionY", PositionY), 
                new XElement("FullScreen", FullScreen));
        }

        private void GetConfigByForm(XElement node, string formName)
        {
            var formNode = node.Element(formName);
            if (formNode != null)
            {
                // All five children must be present and parseable. A missing one throws, which
                // aborts the whole Load.
                Width = Int32.Parse(formNode.Element("Width").Value);
                Height = Int32.Parse(formNode.Element("Height").Value);
                PositionX = Int32.Parse(formNode.Element("PositionX").Value);
                PositionY = Int32.Parse(formNode.Element("PositionY").Value);
                FullScreen = bool.Parse(formNode.Element("FullScreen").Value);
            }
        }
    }
}
