/*
 * Drives a wizard step that picks which data to import: an XML table when the import's source type
 * is XML, otherwise a database table, view or free SQL query. LoadStep shows the matching panel,
 * fills the drop-downs from the Import object and, once per profile load, restores the saved
 * choice. radTable_CheckedChanged keeps the inputs of the unselected options disabled.
 * SaveSettings writes exactly one source back to Import and returns false with a message when the
 * required name or query is empty.
 */
using System;
using System.Text;
using System.Windows.Forms;

using CMS.GlobalHelper;
using System.Data;

namespace ImportToolkit
{
    using System.Collections;

    /// <summary>
    /// Step source data.
    /// </summary>
    public class StepSourceData : AbstractStepControl
    {
        #region "Local fields"

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// pnlXML and pnlDB both fill the whole control; LoadStep makes exactly one of them
        /// visible.
        /// </summary>
        private Panel pnlXML;
        private Panel pnlDB;
        private Panel panel1;
        private TextBox txtXML;
        private Label label1;
        /// <summary>
        /// Unlike the database drop-downs, no DropDownList style is set, so the user can type a
        /// table name that is not in the list; SaveSettings then reads Text instead of
        /// SelectedItem.
        /// </summary>
        private ComboBox drpXMLTable;
        private Label label2;
        /// <summary>
        /// The three radio buttons share panel3, so checking one unchecks the others, and all three
        /// raise radTable_CheckedChanged.
        /// </summary>
        private RadioButton radTable;
        private Label label3;
        private Panel panel4;
        private TextBox txtQuery;
        private Panel panel3;
        private RadioButton radQuery;
        private RadioButton radView;
        private ComboBox drpView;
        private ComboBox drpTable;
        private Label label4;
        /// <summary>
        /// The table and view options each have their own Where and Order by boxes; SaveSettings
        /// copies only the pair that belongs to the checked option.
        /// </summary>
        private TextBox txtViewOrderBy;
        private TextBox txtViewWhere;
        private Label label6;
        private Label label5;
        private TextBox txtTableOrderBy;
        private TextBox txtTableWhere;

        #endregion


        #region "Constructors"

        public StepSourceData()
        {
            this.InitializeComponent();
        }

        #endregion


        #region "Properties"

        /// <summary>
        /// Returns the title of the control.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return "Step 4 - Data selection";
            }
        }
        
        #endregion


        #region "Public methods"
        
        /// <summary>
        /// Loads the step data.
        /// </summary>
        public override bool LoadStep()
        {
            // Any source type other than XML is handled as a database here.
            if (this.Import.SourceType == SourceTypeEnum.XML)
            {
                this.pnlXML.Visible = true;
                this.pnlDB.Visible = false;

                // Only the XML reads are wrapped; exceptions from the database calls in the other
                // branch are not caught in this method.
                try
                {
                    // Get preview
                    this.txtXML.Text = this.Import.GetXMLPreview();

                    // Get tables
                    ArrayList tables = this.Import.GetTablesFromXML();

                    // Add tables to select drop down list
                    this.drpXMLTable.Items.Clear();
                    if (tables.Count > 0)
                    {
                        foreach (string table in tables)
                        {
                            ListItem item = new ListItem(table, table);
                            this.drpXMLTable.Items.Add(item);

                            // Select item from the profile (if present)
                            if (this.LoadFromProfile && (table == this.Import.TableName))
                            {
                                this.drpXMLTable.SelectedItem = item;
                            }
                        }

                        // The flag is cleared only when tables were found, so with no tables the
                        // saved profile is still applied on a later load.
                        this.LoadFromProfile = false;
                    }
                    else
                    {
                        this.drpXMLTable.Items.Add(new ListItem("(no tables found)", ""));
                    }

                    // The list always holds at least one entry (tables or the placeholder), so
                    // index 0 exists when no profile table matched.
                    if (this.drpXMLTable.SelectedIndex < 0)
                    {
                        this.drpXMLTable.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                    // Returning false reports to the caller that the step could not load.
                    MessageBox.Show("Cannot read the source file. " + ex.Message, this.MainForm.Text);
                    return false;
                }
            }
            else
            {
                this.pnlXML.Visible = false;
                this.pnlDB.Visible = true;

                // Get tables
                DataSet ds = this.Import.GetTablesFromSQL();

                // Add tables to select drop down list
                this.drpTable.Items.Clear();
                if (!DataHelper.DataSourceIsEmpty(ds))
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // Only the first column of each row is used as the name, with an empty
                        // string as the default.
                        string table = ValidationHelper.GetString(row[0], "");
                        this.drpTable.Items.Add(new ListItem(table, table));
                    }
                    // These are enabled whatever option is checked; the radTable_CheckedChanged
                    // call at the end disables them again if Table is not checked.
                    this.radTable.Enabled = true;
                    this.drpTable.Enabled = true;
                }
                else
                {
                    this.drpTable.Items.Add(new ListItem("(no tables found)", ""));
                    // Fallbacks cascade because tables are handled before views: with no tables
                    // and no views, a checked Table moves to View here and then to SQL query
                    // below.
                    if (this.radTable.Checked)
                    {
                        this.radView.Checked = true;
                    }
                    this.radTable.Enabled = false;
                    this.drpTable.Enabled = false;
                }

                this.drpTable.SelectedIndex = 0;

                // Get views
                ds = this.Import.GetViewsFromSQL();

                // Add views to select drop down list
                this.drpView.Items.Clear();
                if (!DataHelper.DataSourceIsEmpty(ds))
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        string view = ValidationHelper.GetString(row[0], "");
                        this.drpView.Items.Add(new ListItem(view, view));
                    }

                    this.radView.Enabled = true;
                    this.drpView.Enabled = true;
                }
                else
                {
                    this.drpView.Items.Add(new ListItem("(no views found)", ""));
                    if (this.radView.Checked)
                    {
                        this.radQuery.Checked = true;
                    }
                    this.radView.Enabled = false;
                    this.drpView.Enabled = false;
                }

                this.drpView.SelectedIndex = 0;

                // Restoring runs only on the first load after a profile was set; later loads keep
                // what the user chose on screen.
                if (this.LoadFromProfile)
                {
                    this.LoadFromProfile = false;

                    // The priority is table, then view, then query, which matches how SaveSettings
                    // writes only one of the three. With nothing saved, the choice falls back to
                    // Table where the database has tables.
                    if (!String.IsNullOrEmpty(this.Import.TableName))
                    {
                        this.radTable.Checked = true;
                        ToolkitFormHelper.SelectValue(this.drpTable, this.Import.TableName);
                        this.txtTableWhere.Text = this.Import.Where;
                        this.txtTableOrderBy.Text = this.Import.OrderBy;
                    }
                    else if (!String.IsNullOrEmpty(this.Import.ViewName))
                    {
                        this.radView.Checked = true;
                        ToolkitFormHelper.SelectValue(this.drpView, this.Import.ViewName);
                        this.txtViewWhere.Text = this.Import.Where;
                        this.txtViewOrderBy.Text = this.Import.OrderBy;
                    }
                    else if (!String.IsNullOrEmpty(this.Import.Query))
                    {
                        this.radQuery.Checked = true;
                        this.txtQuery.Text = this.Import.Query;
                    }
                    else if (this.radTable.Enabled)
                    {
                        this.radTable.Checked = true;
                    }
                }

                // Called directly because setting Checked only raises the event when the value
                // changes, and the enabled states set above must be brought back in line with the
                // checked option.
                this.radTable_CheckedChanged(null, null);
            }

            return true;
        }

        #endregion


        #region "Control events"

        /// <summary>
        /// Radio buttons selection changed.
        /// </summary>
        private void radTable_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is ignored; every input is enabled from the current Checked states, so
            // one handler serves all three radio buttons.
            this.drpTable.Enabled = this.radTable.Checked;
            this.txtTableOrderBy.Enabled = this.radTable.Checked;
            this.txtTableWhere.Enabled = this.radTable.Checked;
            this.drpView.Enabled = this.radView.Checked;
            this.txtViewOrderBy.Enabled = this.radView.Checked;
            this.txtViewWhere.Enabled = this.radView.Checked;
            this.txtQuery.Enabled = this.radQuery.Checked;
        }

        #endregion


        #region "General methods"

        /// <summary>
        /// Saves the step data.
        /// </summary>
        public override bool SaveSettings()
        {
            // Everything is cleared first, so a Where or Order by typed for an unselected option,
            // or an earlier source, cannot carry over.
            this.Import.Query = null;
            this.Import.TableName = null;
            this.Import.ViewName = null;
            this.Import.Where = null;
            this.Import.OrderBy = null;

            // Any source type other than Sql is saved as XML, with Where and OrderBy left null.
            if (this.Import.SourceType == SourceTypeEnum.Sql)
            {
                if (this.radTable.Checked)
                {
                    // The ListItem value is stored, not its display text; for the "(no tables
                    // found)" placeholder that value is an empty string.
                    this.Import.TableName = ((ListItem)this.drpTable.SelectedItem).Value;
                    this.Import.Where = this.txtTableWhere.Text;
                    this.Import.OrderBy = this.txtTableOrderBy.Text;
                }
                else if (this.radView.Checked)
                {
                    this.Import.ViewName = ((ListItem)this.drpView.SelectedItem).Value;
                    this.Import.Where = this.txtViewWhere.Text;
                    this.Import.OrderBy = this.txtViewOrderBy.Text;
                }
                else
                {
                    this.Import.Query = this.txtQuery.Text;

                    // The query is assigned before the check, so Import.Query keeps the blank text
                    // even when false is returned.
                    if (String.IsNullOrEmpty(this.Import.Query.Trim()))
                    {
                        MessageBox.Show("You must enter the selection query.", this.MainForm.Text);
                        return false;
                    }
                }
            }
            else
            {
                // SelectedItem is null when the user typed a name into the editable XML drop-down.
                if (this.drpXMLTable.SelectedItem == null)
                {
                    this.Import.TableName = this.drpXMLTable.Text;
                }
                else
                {
                    this.Import.TableName = ((ListItem)this.drpXMLTable.SelectedItem).Value;
                }

                // Example: choosing "(no tables found)" gives TableName "", which fails here and
                // shows the message.
                if (String.IsNullOrEmpty(this.Import.TableName.Trim()))
                {
                    MessageBox.Show("You must enter the table name.", this.MainForm.Text);
                    return false;
                }
            }

            return true;
        }

        #endregion


        #region "Form designer"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Contained components are disposed only on an explicit Dispose, not when called from
            // a finalizer.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region "Component Designer generated code"

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlXML = new Panel();
            txtXML = new TextBox();
            panel1 = new Panel();
            label4 = new Label();
            label2 = new Label();
            drpXMLTable = new ComboBox();
            label1 = new Label();
            pnlDB = new Panel();
            panel4 = new Panel();
            txtQuery = new TextBox();
            panel3 = new Panel();
            txtViewOrderBy = new TextBox();
            txtViewWhere = new TextBox();
            label6 = new Label();
            label5 = new Label();
            txtTableOrderBy = new TextBox();
            txtTableWhere = new TextBox();
            drpView = new ComboBox();
            drpTable = new ComboBox();
            radTable = new RadioButton();
            label3 = new Label();
            radQuery = new RadioButton();
            radView = new RadioButton();
            pnlXML.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDB.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            SuspendLayout();
            // 
            // pnlXML
            // 
            pnlXML.Controls.Add(txtXML);
            pnlXML.Controls.Add(panel1);
            pnlXML.Dock = DockStyle.Fill;
            pnlXML.Location = new System.Drawing.Point(0, 0);
            pnlXML.Name = "pnlXML";
            pnlXML.Padding = new Padding(10);
            pnlXML.Size = new System.Drawing.Size(829, 468);
            pnlXML.TabIndex = 0;
            // 
            // txtXML
            // 
            txtXML.Dock = DockStyle.Fill;
            txtXML.Location = new System.Drawing.Point(10, 106);
            txtXML.Multiline = true;
            txtXML.Name = "txtXML";
            txtXML.ReadOnly = true;
            txtXML.ScrollBars = ScrollBars.Both;
            txtXML.Size = new System.Drawing.Size(809, 352);
            txtXML.TabIndex = 1;
            txtXML.Text = "<xml>";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.drpXMLTable);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 10, 0, 0);
            this.panel1.Size = new System.Drawing.Size(809, 96);
            this.panel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-3, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "File content preview (first 100 kB):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Please select the data table to import from XML file:";
            // 
            // drpXMLTable
            // 
            this.drpXMLTable.FormattingEnabled = true;
            this.drpXMLTable.Location = new System.Drawing.Point(60, 32);
            this.drpXMLTable.Name = "drpXMLTable";
            this.drpXMLTable.Size = new System.Drawing.Size(262, 21);
            this.drpXMLTable.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Table name:";
            // 
            // pnlDB
            // 
            this.pnlDB.Controls.Add(this.panel4);
            this.pnlDB.Controls.Add(this.panel3);
            this.pnlDB.Dock = DockStyle.Fill;
            this.pnlDB.Location = new System.Drawing.Point(0, 0);
            this.pnlDB.Name = "pnlDB";
            this.pnlDB.Padding = new Padding(10);
            this.pnlDB.Size = new System.Drawing.Size(829, 468);
            this.pnlDB.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtQuery);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 136);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(19, 0, 19, 0);
            this.panel4.Size = new System.Drawing.Size(809, 80);
            this.panel4.TabIndex = 8;
            // 
            // txtQuery
            // 
            this.txtQuery.AcceptsReturn = true;
            this.txtQuery.AcceptsTab = true;
            this.txtQuery.Dock = DockStyle.Top;
            this.txtQuery.Enabled = false;
            this.txtQuery.Location = new System.Drawing.Point(19, 0);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.ScrollBars = ScrollBars.Both;
            this.txtQuery.Size = new System.Drawing.Size(771, 75);
            this.txtQuery.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtViewOrderBy);
            this.panel3.Controls.Add(this.txtViewWhere);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.txtTableOrderBy);
            this.panel3.Controls.Add(this.txtTableWhere);
            this.panel3.Controls.Add(this.drpView);
            this.panel3.Controls.Add(this.drpTable);
            this.panel3.Controls.Add(this.radTable);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.radQuery);
            this.panel3.Controls.Add(this.radView);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(809, 126);
            this.panel3.TabIndex = 7;
            // 
            // txtViewOrderBy
            // 
            this.txtViewOrderBy.Enabled = false;
            this.txtViewOrderBy.Location = new System.Drawing.Point(525, 70);
            this.txtViewOrderBy.Name = "txtViewOrderBy";
            this.txtViewOrderBy.Size = new System.Drawing.Size(200, 20);
            this.txtViewOrderBy.TabIndex = 14;
            // 
            // txtViewWhere
            // 
            this.txtViewWhere.Enabled = false;
            this.txtViewWhere.Location = new System.Drawing.Point(319, 70);
            this.txtViewWhere.Name = "txtViewWhere";
            this.txtViewWhere.Size = new System.Drawing.Size(200, 20);
            this.txtViewWhere.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(522, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Order by:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(316, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Where:";
            // 
            // txtTableOrderBy
            // 
            this.txtTableOrderBy.Location = new System.Drawing.Point(525, 38);
            this.txtTableOrderBy.Name = "txtTableOrderBy";
            this.txtTableOrderBy.Size = new System.Drawing.Size(200, 20);
            this.txtTableOrderBy.TabIndex = 10;
            // 
            // txtTableWhere
            // 
            this.txtTableWhere.Location = new System.Drawing.Point(319, 38);
            this.txtTableWhere.Name = "txtTableWhere";
            this.txtTableWhere.Size = new System.Drawing.Size(200, 20);
            this.txtTableWhere.TabIndex = 9;
            // 
            // drpView
            // 
            this.drpView.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpView.Enabled = false;
            this.drpView.FormattingEnabled = true;
            this.drpView.Location = new System.Drawing.Point(51, 70);
            this.drpView.Name = "drpView";
            this.drpView.Size = new System.Drawing.Size(262, 21);
            this.drpView.TabIndex = 8;
            // 
            // drpTable
            // 
            this.drpTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpTable.FormattingEnabled = true;
            this.drpTable.Location = new System.Drawing.Point(51, 37);
            this.drpTable.Name = "drpTable";
            this.drpTable.Size = new System.Drawing.Size(262, 21);
            this.drpTable.TabIndex = 7;
            // 
            // radTable
            // 
            this.radTable.AutoSize = true;
            this.radTable.Checked = true;
            this.radTable.Location = new System.Drawing.Point(0, 38);
            this.radTable.Name = "radTable";
            this.radTable.Size = new System.Drawing.Size(55, 17);
            this.radTable.TabIndex = 4;
            this.radTable.TabStop = true;
            this.radTable.Text = "Table:";
            this.radTable.UseVisualStyleBackColor = true;
            this.radTable.CheckedChanged += new System.EventHandler(this.radTable_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Please select the data source:";
            // 
            // radQuery
            // 
            this.radQuery.AutoSize = true;
            this.radQuery.Location = new System.Drawing.Point(0, 106);
            this.radQuery.Name = "radQuery";
            this.radQuery.Size = new System.Drawing.Size(78, 17);
            this.radQuery.TabIndex = 6;
            this.radQuery.Text = "SQL query:";
            this.radQuery.UseVisualStyleBackColor = true;
            this.radQuery.CheckedChanged += new System.EventHandler(this.radTable_CheckedChanged);
            // 
            // radView
            // 
            this.radView.AutoSize = true;
            this.radView.Location = new System.Drawing.Point(0, 71);
            this.radView.Name = "radView";
            this.radView.Size = new System.Drawing.Size(51, 17);
            this.radView.TabIndex = 5;
            this.radView.Text = "View:";
            this.radView.UseVisualStyleBackColor = true;
            this.radView.CheckedChanged += new System.EventHandler(this.radTable_CheckedChanged);
            // 
            // StepSourceData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlDB);
            this.Controls.Add(this.pnlXML);
            this.Name = "StepSourceData";
            this.Size = new System.Drawing.Size(829, 468);
            pnlXML.ResumeLayout(false);
            pnlXML.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDB.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
         
        #endregion

        #endregion
    }
}
