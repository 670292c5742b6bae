/*
 * Collects a user's name, country and category, checks them, and hands back a User when the form
 * closes with OK. Each input's Validating handler runs the shared ValidateControl, which marks bad
 * fields through the ErrorProvider, and the login button builds the User only if all of them pass.
 * When the configuration lists registration users, a hidden grouped list can be toggled open, and
 * selecting a row fills the three inputs. The exit button raises OnExit and closes with Cancel.
 */
namespace Zenrilin.Client
{
    using Library.Controls;
    using Library.Extensions;
    using Library.Model;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Login : FormBase
    {
        /// <summary>
        /// Set by BtnLogin_Click only after every input validates, just before the result becomes
        /// OK.
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Raised by the exit button before the form closes with Cancel.
        /// </summary>
        public event Action OnExit;

        public Login()
        {
            InitializeComponent();

            cmbCountry.Items.Clear();
            // This leading entry has an empty RegionId, so selecting index 0 shows a blank country
            // that ValidateControl rejects until a real one is picked.
            cmbCountry.Items.Add(new CountryDropDownItem { RegionId = string.Empty, Title = "" });
            foreach (CountryDropDownItem item in Country.GetCountries())
                cmbCountry.Items.Add(item);

            cmbCountry.SelectedIndex = 0;

            cmbCategory.DataSource = UserCategory.GetFromEnums(true, true);
            cmbCategory.DisplayMember = "Title";
            cmbCategory.ValueMember = "CategoryId";

            // The exit button appears only in Personal mode.
            btnExit.Visible = Program.ApplicationMode == ApplicationMode.Personal;
            btnSelectUser.Visible = false;
            // The picker button and the list are filled only when the configuration holds at least
            // one registration user.
            if (Configuration.RegistrationUsers.Any())
            {
                btnSelectUser.Visible = true;
                SetRegistrationUsersControl();
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // ValidateChildren raises Validating on each child, and any handler that sets Cancel
            // makes it return false, so nothing is built or closed.
            if (ValidateChildren())
            {
                User = new User
                {
                    Name = txtName.Text.ToUpper().Trim(),
                    Country = cmbCountry.SelectedItem as Country,
                    Category = (UserCategories)((UserCategory)cmbCategory.SelectedItem).CategoryId
                };

                // AllowClose is set before DialogResult so that the OK result can close the form.
                this.AllowClose = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void TxtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(sender, e);
        }

        private void TxtSurname_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(sender, e);
        }

        private void CmbCountry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(sender, e);
        }

        private void CmbCategory_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(sender, e);
        }

        /// <summary>
        /// The rules are a TextBox must be non-empty, the country box must hold a Country with a
        /// non-empty RegionId, and any other combo box must hold a UserCategory other than Unknown.
        /// </summary>
        private void ValidateControl(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool valid = true;
            if ((sender is TextBox) && ((TextBox)sender).Text.IsNullOrEmpty())
            {
                valid = false;
            }
            else if (sender is ComboBox)
            {
                if (sender is CountryComboBox)
                {
                    Country country = ((ComboBox)sender).SelectedItem as Country;
                    if (country == null || country.RegionId.IsNullOrEmpty())
                    {
                        valid = false;
                    }
                }
                else if (sender is ComboBox)
                {
                    object selected = ((ComboBox)sender).SelectedItem;
                    // The Unknown category counts as no choice, like a missing selection.
                    if (!(selected is UserCategory) || ((UserCategory)selected).CategoryId == (int)UserCategories.Unknown)
                    {
                        valid = false;
                    }
                }
            }

            if (!valid)
            {
                e.Cancel = true;
                // The error text is the control's tooltip text, so the message comes from the
                // form's resources; the empty string below clears the error icon.
                this.Validator.SetError((Control)sender, this.toolTip.GetToolTip((Control)sender));
            }
            else
            {
                this.Validator.SetError((Control)sender, string.Empty);
            }
        }

        private void CmbCategory_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Background and focus are drawn first, so when the cast or Items[e.Index] throws (for
            // example when e.Index is -1 with no item), the empty catch leaves a blank row.
            e.DrawBackground();
            e.DrawFocusRectangle();

            try
            {
                UserCategory category = (UserCategory)cmbCategory.Items[e.Index];

                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(category.Title, e.Font, brush, e.Bounds.Left, e.Bounds.Top);
                }
            }
            catch
            {
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            if (OnExit != null)
                OnExit();

            AllowClose = true;
            DialogResult = DialogResult.Cancel;
        }
        
        private void BtnSelectUser_Click(object sender, EventArgs e)
        {
            // The magnifier button toggles the list between shown and hidden.
            if (lvRegistrationUsers.Visible)
            {
                lvRegistrationUsers.Hide();
            }
            else
            {
                lvRegistrationUsers.Show();
                lvRegistrationUsers.Focus();
            }
        }

        private void SetRegistrationUsersControl()
        {
            string prevCategory = "";
            ListViewGroup group = null;
            lvRegistrationUsers.Items.Clear();
            lvRegistrationUsers.Groups.Clear();

            // Sorting by category title, then name, keeps each category together, so a new group
            // starts only when the title changes; titles A, A, B give two groups.
            foreach (RegistrationUser user in Configuration.RegistrationUsers.OrderBy(o => o.Category.Title).ThenBy(o => o.Name))
            {
                if (prevCategory != user.Category.Title)
                {
                    group = new ListViewGroup(user.Category.Title);
                    lvRegistrationUsers.Groups.Add(group);
                }
                var row = lvRegistrationUsers.Items.Add(new EXListViewItem(user.Category.Title));
                row.UseItemStyleForSubItems = false;
                row.Tag = user;
                row.Group = group;
                row.SubItems.Add(user.Name);
                // The flag is taken at size 16 under the lower-cased region id and resized to 18
                // by 18 for the country column.
                var flag = ImageResources.Flags[user.Country.RegionId.ToLower(), 16].ResizeImage(18, 18);
                var country = new EXImageListViewSubItem(user.Country.Title, flag);
                row.SubItems.Add(country);

                prevCategory = user.Category.Title;
            }
        }

        private void LvRegistrationUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a single selected row fills the inputs, and the country is matched against
                // the combo items by RegionId.
                if (lvRegistrationUsers.SelectedItems.Count == 1)
                {
                    var user = lvRegistrationUsers.SelectedItems[0].Tag as RegistrationUser;
                    if (user != null)
                    {
                        txtName.Text = user.Name;
                        cmbCategory.SelectedItem = user.Category;
                        cmbCountry.SelectedItem = cmbCountry.Items.Cast<CountryDropDownItem>().Where(o => o.RegionId == user.Country.RegionId).SingleOrDefault();

                        return;
                    }
                }

                // When no single user row is selected, all three inputs are cleared; any exception
                // thrown while setting them is swallowed.
                txtName.Text = string.Empty;
                cmbCategory.SelectedItem = null;
                cmbCountry.SelectedItem = null;
            }
            catch { }
        }

        private void LvRegistrationUsers_DoubleClick(object sender, EventArgs e)
        {
            // A double-click applies the row as a selection does and then closes the list.
            LvRegistrationUsers_SelectedIndexChanged(sender, e);
            lvRegistrationUsers.Hide();
        }

        private void LvRegistrationUsers_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape closes the list while it has focus.
            if (e.KeyData == Keys.Escape)
            {
                lvRegistrationUsers.Visible = false;
            }
        }

        private void Login_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyPreview lets the form see Escape from any control, so the list closes wherever
            // focus is.
            if (e.KeyData == Keys.Escape)
            {
                lvRegistrationUsers.Visible = false;
            }
        }

        private void TxtName_Enter(object sender, EventArgs e)
        {
            // Entering the name box hides the list, so typing a name closes the picker.
            if (lvRegistrationUsers.Visible)
            {
                lvRegistrationUsers.Hide();
            }
        }
    }
}
