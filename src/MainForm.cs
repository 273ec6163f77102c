/*
 * The wizard window. It builds the six steps once, hands each of them itself and the same
 * ImportProfile, and shows one step at a time in pnlStep. Next first asks the current step's
 * FinishStep to validate and save, and only when that succeeds does it advance the index and run
 * LoadCurrentStep with the new step's LoadStep. Previous moves back without calling LoadStep.
 * mShownStep remembers which step is on screen, so a failed LoadStep can put CurrentStepIndex
 * back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ImportToolkit
{
    /// <summary>
    /// The wizard window: shows one step at a time with Previous and Next buttons.
    /// </summary>
    public class MainForm : Form
    {
        #region "Variables"

        /// <summary>
        /// The step whose control is in pnlStep. LoadCurrentStep sets it only after a successful
        /// load.
        /// </summary>
        private AbstractStepControl mShownStep;

        #endregion


        #region "Properties"

        /// <summary>
        /// The wizard steps in their order.
        /// </summary>
        public List<AbstractStepControl> Steps { get; private set; }


        /// <summary>
        /// Index of the current step in Steps.
        /// </summary>
        public int CurrentStepIndex { get; set; }


        /// <summary>
        /// The import settings that all steps share.
        /// </summary>
        public ImportProfile Import { get; private set; }

        #endregion


        public MainForm()
        {
            InitializeComponent();

            Import = new ImportProfile();
            // All steps hold the one Import object, so what one step saves is what later steps
            // read.
            Steps = new List<AbstractStepControl>
            {
                new StepProject(),
                new StepObjectType(),
                new StepSource(),
                new StepSourceData(),
                new StepImport(),
                new StepFinished()
            };

            foreach (AbstractStepControl step in Steps)
            {
                step.MainForm = this;
                step.Import = Import;
                step.Dock = DockStyle.Fill;
            }

            // CurrentStepIndex starts at 0, so the first step is loaded and shown with its
            // LoadStep.
            LoadCurrentStep(true);
        }


        /// <summary>
        /// Shows the current step; with loadStep its LoadStep runs first, and when that fails the
        /// wizard stays on the step it showed.
        /// </summary>
        public void LoadCurrentStep(bool loadStep)
        {
            AbstractStepControl step = Steps[CurrentStepIndex];
            if (loadStep && !step.LoadStep())
            {
                // Example: Next moves from index 2 to 3, and step 3's LoadStep returns false. The
                // index goes back to 2 and the panel, title and buttons still show step 2.
                CurrentStepIndex = Steps.IndexOf(mShownStep);
                return;
            }

            mShownStep = step;
            // Clearing first keeps exactly one step control in the panel.
            pnlStep.Controls.Clear();
            pnlStep.Controls.Add(step);

            lblStepTitle.Text = step.StepTitle;
            // Previous stays disabled on the first step, whatever the step's EnablePrevious
            // returns.
            btnPrevious.Enabled = (CurrentStepIndex > 0) && step.EnablePrevious;
            // An empty NextStepText restores the default, otherwise a text such as Import from
            // another step would stay on the button.
            btnNext.Text = string.IsNullOrEmpty(step.NextStepText) ? "Next >" : step.NextStepText;
        }


        #region "Event handlers"

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The current step's FinishStep is not called, so its unsaved edits are not written to
            // Import.
            CurrentStepIndex--;
            LoadCurrentStep(false);
        }


        private void btnNext_Click(object sender, EventArgs e)
        {
            // On the last step FinishStep still runs, but the index does not move past the end of
            // Steps.
            if (Steps[CurrentStepIndex].FinishStep() && (CurrentStepIndex < Steps.Count - 1))
            {
                CurrentStepIndex++;
                LoadCurrentStep(true);
            }
        }

        #endregion


        #region "Designer"

        private Label lblStepTitle;
        private Panel pnlStep;
        private Panel pnlButtons;
        private Button btnPrevious;
        private Button btnNext;


        private void InitializeComponent()
        {
            this.lblStepTitle = new System.Windows.Forms.Label();
            this.pnlStep = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStepTitle
            // 
            this.lblStepTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStepTitle.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.lblStepTitle.Name = "lblStepTitle";
            this.lblStepTitle.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.lblStepTitle.Size = new System.Drawing.Size(850, 40);
            this.lblStepTitle.TabIndex = 0;
            // 
            // pnlStep
            // 
            this.pnlStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep.Name = "pnlStep";
            this.pnlStep.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPrevious);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(850, 45);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrevious.Location = new System.Drawing.Point(650, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 25);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.Location = new System.Drawing.Point(750, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 25);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(850, 560);
            this.Controls.Add(this.pnlStep);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblStepTitle);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Toolkit";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
