/*
 * First wizard step, which picks the target project folder. LoadStep fills the text box from
 * Import.TargetFolder once per profile load. FinishStep requires the backup checkbox, stores the
 * trimmed path through SaveSettings and asks Import.LoadTargetSettings to validate it. Only on
 * success does it point SettingsKeyProvider at that folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CMS.GlobalHelper;
using CMS.SettingsProvider;


namespace ImportToolkit
{
    public partial class StepProject : AbstractStepControl
    {
        #region "Constructors"

        public StepProject()
        {
            InitializeComponent();
        }

        #endregion

        #region "Event handlers"

        private void btnProjectBrowse_Click(object sender, System.EventArgs e)
        {
            // If the text is empty, the dialog keeps whatever SelectedPath it already had;
            // otherwise it opens on the typed folder if that folder exists, or on the fixed
            // default if it does not.
            if (!string.IsNullOrEmpty(txtProject.Text))
            {
                if (Directory.Exists(txtProject.Text))
                {
                    folderBrowserDialog1.SelectedPath = txtProject.Text;
                }
                else
                {
                    folderBrowserDialog1.SelectedPath = "C:\\Inetpub\\wwwroot";
                }
            }
            // Only OK copies the choice back, so Cancel leaves the typed text as it was.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtProject.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        #endregion

        #region "Abstract base class overrides"

        /// <summary>
        /// Step title
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return "Step 1 - Select target project";
            }
        }


        /// <summary>
        /// Loads the step control
        /// </summary>
        public override bool LoadStep()
        {
            // Load the values if shown from the profile
            if (LoadFromProfile)
            {
                // The flag is cleared so that later visits keep the user's edits instead of
                // reloading the stored folder.
                LoadFromProfile = false;

                if (!string.IsNullOrEmpty(Import.TargetFolder))
                {
                    txtProject.Text = Import.TargetFolder;
                }
            }

            return true;
        }


        /// <summary>
        /// Saves the settings to helper
        /// </summary>
        public override bool SaveSettings()
        {
            // Every trailing backslash is removed, so "c:\Inetpub\wwwroot\\" is stored as
            // "c:\Inetpub\wwwroot".
            Import.TargetFolder = txtProject.Text.TrimEnd('\\');

            return true;
        }


        /// <summary>
        /// Validates the step and loads the target project settings
        /// </summary>
        public override bool FinishStep()
        {
            // Check the backup has been made
            if (!chkBackup.Checked)
            {
                MessageBox.Show("This is an alpha version of the software which could potentially cause the lost of data. You must confirm that you did backup of your project in order to proceed.", MainForm.Text);
                return false;
            }

            // Save settings
            this.SaveSettings();

            // This runs after SaveSettings, so the check sees the folder just entered and not an
            // older one.
            if (Import.LoadTargetSettings())
            {
                SettingsKeyProvider.WebApplicationPhysicalPath = Import.TargetFolder;
                return true;
            }
            else
            {
                // Import.ErrorMessage is appended as the specific reason for the failure.
                MessageBox.Show("You must select a valid target Kentico CMS 5.5 project. " + Import.ErrorMessage, MainForm.Text);
                return false;
            }
        }

        #endregion
    }
}
