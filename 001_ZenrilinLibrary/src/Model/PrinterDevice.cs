/*
 * Lists the installed printers as PrinterDevice items and flags the system default. ToString shows
 * the default printer with a "(Default)" suffix.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Zenrilin.Library.Model
{
    public class PrinterDevice
    {
        #region Properties

        public string Name { get; set; }

        public bool IsDefault { get; set; }
        
        #endregion Properties

        #region Public Methods

        public override string ToString()
        {
            if (IsDefault)
                return string.Format("{0} (Default)", Name);

            return Name;
        }

        /// <summary>
        /// Enumerated lazily, so printers are read only while the result is iterated. Each step
        /// points the one shared PrinterSettings at the printer's name before reading
        /// IsDefaultPrinter.
        /// </summary>
        public static IEnumerable<PrinterDevice> GetPrinters()
        {
            PrinterSettings settings = new PrinterSettings();

            foreach (var item in PrinterSettings.InstalledPrinters)
            {
                settings.PrinterName = item.ToString();
                
                yield return new PrinterDevice()
                {
                    Name = item.ToString(),
                    IsDefault = settings.IsDefaultPrinter
                };
            }
        }
        #endregion Public Methods
    }
}
