/*
 * Start-up dialog that fills the list from Language.GetLanguages and preselects the entry whose
 * LanguageId equals the current UI culture's name. If no entry matches, FirstOrDefault gives null
 * and nothing is preselected. OK switches CultureManager.ApplicationUICulture to the chosen
 * language and closes with OK. Exit is shown only in Personal mode, raises OnExit and closes with
 * Cancel.
 */
namespace Zenrilin.Client
{
    using Library.Extensions;
    using Library.Model;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The first start-up dialog: the language of the program.
    /// </summary>
    public partial class Welcome : FormBase
    {
        public event Action OnExit;

        public Welcome()
        {
            InitializeComponent();

            foreach (LanguageDropDownItem item in Language.GetLanguages())
                cmbLanguage.Items.Add(item);

            // The current UI culture is chosen until another language is picked.
            cmbLanguage.SelectedItem = cmbLanguage.Items.Cast<LanguageDropDownItem>().FirstOrDefault(o => o.LanguageId == CultureManager.ApplicationUICulture.Name);

            btnExit.Visible = Program.ApplicationMode == ApplicationMode.Personal;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            var language = cmbLanguage.SelectedItem as Language;
            // If nothing is selected, or the item is not a Language, OK does nothing and the
            // dialog stays open.
            if (language == null)
                return;

            CultureManager.ApplicationUICulture = new CultureInfo(language.LanguageId);

            this.AllowClose = true;
            this.DialogResult = DialogResult.OK;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            if (OnExit != null)
                OnExit();

            AllowClose = true;
            DialogResult = DialogResult.Cancel;
        }
    }
}
