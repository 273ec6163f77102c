using System.Windows.Forms;

namespace ImportToolkit
{
    public partial class StepFinished : AbstractStepControl
    {
        /// <summary>
        /// The finish page; its links restart the wizard from a chosen step or close the
        /// application.
        /// </summary>
        public StepFinished()
        {
            InitializeComponent();
        }

        #region "Public overrides"

        /// <summary>
        /// Step title
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return "Import finished";
            }
        }


        /// <summary>
        /// Indicates whether the previous button should be enabled for this step
        /// </summary>
        public override bool EnablePrevious
        {
            get
            {
                // Going back after the import is not offered; the links below are the only ways to
                // start again.
                return false;
            }
        }


        /// <summary>
        /// Text for button on the right. Empty means that the default text should be used
        /// </summary>
        public override string NextStepText
        {
            get
            {
                return "Close";
            }
        }

        #endregion


        #region "Public methods"

        /// <summary>
        /// Loads the step data
        /// </summary>
        public override bool LoadStep()
        {
            // Show stats
            lblTotal.Text = "Total items imported: " + Import.TotalImported;

            // The count is read each time the step is shown.
            return true;
        }


        /// <summary>
        /// Finishes the step and exits the application
        /// </summary>
        public override bool FinishStep()
        {
            // Exit application
            Application.Exit();

            // Application.Exit closes the forms after the current handler returns, so this line
            // still runs.
            return true;
        }

        #endregion

        #region "Event handlers"

        private void lnkSameProject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Import objects again to the same project
            Import.CleanUp();

            // Flag every step so each refills its fields from the import settings when next shown;
            // StepProject, for example, takes the target folder back from Import.TargetFolder.
            foreach (AbstractStepControl stepControl in MainForm.Steps)
            {
                stepControl.LoadFromProfile = true;
            }

            // Go to the object type step
            MainForm.CurrentStepIndex = 1;
            // The flags and index must be set before this call, which loads the step they select.
            MainForm.LoadCurrentStep(true);
        }


        private void lnkClose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exit application
            Application.Exit();
        }


        private void lnkNewSession_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Start a new import session
            Import.CleanUp();

            foreach (AbstractStepControl stepControl in MainForm.Steps)
            {
                stepControl.LoadFromProfile = true;
            }

            // Go to the first step
            MainForm.CurrentStepIndex = 0;
            MainForm.LoadCurrentStep(true);
        }

        #endregion
    }
}
