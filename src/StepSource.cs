/*
 * The third step, where the user chooses an XML file or a SQL connection string as the source and
 * the choice is written into the shared ImportProfile. LoadStep fills the controls from the
 * profile only while LoadFromProfile is true, and then clears the flag. FinishStep saves the
 * settings and then checks the chosen source: the file must exist, or the connection string must
 * be non-blank and a listing of tables must succeed. Both radio buttons share one CheckedChanged
 * handler, which enables only the inputs of the checked source.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ImportToolkit
{
    /// <summary>
    /// Step Select data source: an XML file or a SQL database.
    /// </summary>
    public class StepSource : AbstractStepControl
    {
        public StepSource()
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
                return "Step 3 - Select data source";
            }
        }


        /// <summary>
        /// Loads the step.
        /// </summary>
        public override bool LoadStep()
        {
            if (LoadFromProfile)
            {
                // The flag is cleared, so when the user goes back with Previous and returns with
                // Next, whatever they typed here is kept rather than replaced by the profile.
                LoadFromProfile = false;

                radSQL.Checked = (Import.SourceType == SourceTypeEnum.Sql);
                // Setting radSQL.Checked to false does not check radXML by itself, so radXML is
                // set explicitly to keep exactly one of them checked.
                radXML.Checked = !radSQL.Checked;
                txtFile.Text = Import.SourceFileName;
                txtConnectionString.Text = Import.SourceConnectionString;
            }

            return true;
        }


        /// <summary>
        /// Saves the step settings.
        /// </summary>
        public override bool SaveSettings()
        {
            // Both the file name and the connection string are saved, whichever source is chosen.
            Import.SourceType = radSQL.Checked ? SourceTypeEnum.Sql : SourceTypeEnum.XML;
            Import.SourceFileName = txtFile.Text;
            Import.SourceConnectionString = txtConnectionString.Text;

            return true;
        }


        /// <summary>
        /// Saves the settings and checks that the file exists or the database answers.
        /// </summary>
        public override bool FinishStep()
        {
            SaveSettings();

            // File.Exists returns false for an empty path, so an empty box also gets the message.
            if (Import.SourceType == SourceTypeEnum.XML)
            {
                if (!File.Exists(Import.SourceFileName))
                {
                    MessageBox.Show("The file '" + Import.SourceFileName + "' does not exist.", MainForm.Text);
                    return false;
                }
            }
            else if (String.IsNullOrEmpty(Import.SourceConnectionString.Trim()))
            {
                MessageBox.Show("You must enter the connection string.", MainForm.Text);
                return false;
            }
            else
            {
                try
                {
                    // The returned tables are not used. The call only proves that the connection
                    // string parses and the database answers.
                    Import.GetTablesFromSQL();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cannot connect to the source database. " + ex.Message, MainForm.Text);
                    return false;
                }
            }

            return true;
        }


        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog keeps the old file name.
                txtFile.Text = openFileDialog1.FileName;
            }
        }


        private void radXML_CheckedChanged(object sender, EventArgs e)
        {
            // The state is read from both radio buttons rather than from the sender, so the same
            // handler works for events from either button.
            txtFile.Enabled = radXML.Checked;
            btnBrowse.Enabled = radXML.Checked;
            txtConnectionString.Enabled = radSQL.Checked;
        }


        #region "Designer"

        private Label lblSource;
        private RadioButton radXML;
        private TextBox txtFile;
        private Button btnBrowse;
        private RadioButton radSQL;
        private TextBox txtConnectionString;
        private OpenFileDialog openFileDialog1;


        /// <summary>
        /// radXML starts checked and txtConnectionString starts disabled, which matches the XML
        /// default until LoadStep applies the profile.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSource = new System.Windows.Forms.Label();
            this.radXML = new System.Windows.Forms.RadioButton();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.radSQL = new System.Windows.Forms.RadioButton();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(10, 10);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(150, 13);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Please select the data source:";
            // 
            // radXML
            // 
            this.radXML.AutoSize = true;
            this.radXML.Checked = true;
            this.radXML.Location = new System.Drawing.Point(13, 35);
            this.radXML.Name = "radXML";
            this.radXML.Size = new System.Drawing.Size(64, 17);
            this.radXML.TabIndex = 1;
            this.radXML.TabStop = true;
            this.radXML.Text = "XML file:";
            this.radXML.UseVisualStyleBackColor = true;
            this.radXML.CheckedChanged += new System.EventHandler(this.radXML_CheckedChanged);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(31, 58);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(413, 20);
            this.txtFile.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(450, 56);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse ...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // radSQL
            // 
            this.radSQL.AutoSize = true;
            this.radSQL.Location = new System.Drawing.Point(13, 95);
            this.radSQL.Name = "radSQL";
            this.radSQL.Size = new System.Drawing.Size(230, 17);
            this.radSQL.TabIndex = 4;
            this.radSQL.Text = "SQL database (connection string):";
            this.radSQL.UseVisualStyleBackColor = true;
            this.radSQL.CheckedChanged += new System.EventHandler(this.radXML_CheckedChanged);
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Enabled = false;
            this.txtConnectionString.Location = new System.Drawing.Point(31, 118);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(494, 20);
            this.txtConnectionString.TabIndex = 5;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // StepSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.radSQL);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.radXML);
            this.Controls.Add(this.lblSource);
            this.Name = "StepSource";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(757, 420);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
