/*
 * The fifth step. It shows a read-only summary built from the shared ImportProfile, and when its
 * right button (labelled Import) is pressed it runs ImportProfile.ImportData. LoadStep rebuilds
 * the summary each time Next enters this step, so changes made in earlier steps appear. FinishStep
 * catches any exception from the import, shows it, and returns false so the wizard stays here.
 */
using System;
using System.Windows.Forms;

namespace ImportToolkit
{
    /// <summary>
    /// Step Import: shows what will be imported from where to where, and runs the import.
    /// </summary>
    public class StepImport : AbstractStepControl
    {
        public StepImport()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Step title.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return "Step 5 - Import";
            }
        }


        /// <summary>
        /// Text for button on the right.
        /// </summary>
        public override string NextStepText
        {
            get
            {
                return "Import";
            }
        }


        /// <summary>
        /// Shows the import settings.
        /// </summary>
        public override bool LoadStep()
        {
            string source;
            // The branches follow the order GetSourceData uses: the XML table, else a non-empty
            // query, else the table or the view with its where and order.
            if (Import.SourceType == SourceTypeEnum.XML)
            {
                source = "XML file " + Import.SourceFileName + ", table " + Import.TableName;
            }
            else if (!String.IsNullOrEmpty(Import.Query))
            {
                source = "SQL database " + Import.SourceConnectionString + ", query " + Import.Query;
            }
            else
            {
                // Example: TableName is empty, ViewName is v1 and Where is a > 1. This gives "SQL
                // database <connection string>, view v1, where a > 1".
                source = "SQL database " + Import.SourceConnectionString + ", "
                    + (String.IsNullOrEmpty(Import.TableName) ? "view " + Import.ViewName : "table " + Import.TableName)
                    + (String.IsNullOrEmpty(Import.Where) ? "" : ", where " + Import.Where)
                    + (String.IsNullOrEmpty(Import.OrderBy) ? "" : ", order by " + Import.OrderBy);
            }

            txtSummary.Text = String.Join(Environment.NewLine,
                "From: " + source,
                "To project: " + Import.TargetFolder,
                "Data type: " + Import.TargetObjectType + ((Import.TargetObjectType == TargetTypeEnum.Documents) && Import.ImportAsProducts ? " (as products)" : ""),
                "Site: " + (String.IsNullOrEmpty(Import.TargetSiteName) ? "(global objects)" : Import.TargetSiteName),
                "Import as: " + Import.TargetClassName);

            return true;
        }


        /// <summary>
        /// Runs the import; an error is shown with the number of items imported so far.
        /// </summary>
        public override bool FinishStep()
        {
            try
            {
                // Each row is stored as it is read, so items stored before an error stay stored.
                Import.ImportData();
                return true;
            }
            catch (Exception ex)
            {
                // The count is TotalImported as ImportData left it when the exception was thrown.
                MessageBox.Show("The import stopped after " + Import.TotalImported + " items. " + ex.Message, MainForm.Text);
                return false;
            }
        }


        #region "Designer"

        private Label lblSummary;
        private TextBox txtSummary;


        private void InitializeComponent()
        {
            this.lblSummary = new System.Windows.Forms.Label();
            this.txtSummary = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblSummary
            // 
            this.lblSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSummary.Location = new System.Drawing.Point(10, 10);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(737, 25);
            this.lblSummary.TabIndex = 0;
            this.lblSummary.Text = "The data will be imported as follows. Press Import to start.";
            // 
            // txtSummary
            // 
            this.txtSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSummary.Location = new System.Drawing.Point(10, 35);
            this.txtSummary.Multiline = true;
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.ReadOnly = true;
            this.txtSummary.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSummary.Size = new System.Drawing.Size(737, 375);
            this.txtSummary.TabIndex = 1;
            // 
            // StepImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSummary);
            this.Controls.Add(this.lblSummary);
            this.Name = "StepImport";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(757, 420);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
