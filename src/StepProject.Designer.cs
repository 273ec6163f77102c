namespace ImportToolkit
{
    partial class StepProject
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProject = new System.Windows.Forms.Label();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.btnProjectBrowse = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkBackup = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(10, 10);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(268, 13);
            this.lblProject.TabIndex = 0;
            this.lblProject.Text = "Please select the Kentico CMS 5.5 target project folder:";
            // 
            // txtProject
            // 
            this.txtProject.Location = new System.Drawing.Point(13, 35);
            this.txtProject.Name = "txtProject";
            this.txtProject.Size = new System.Drawing.Size(431, 20);
            this.txtProject.TabIndex = 1;
            this.txtProject.Text = "c:\\Inetpub\\wwwroot";
            // 
            // btnProjectBrowse
            // 
            this.btnProjectBrowse.Location = new System.Drawing.Point(450, 33);
            this.btnProjectBrowse.Name = "btnProjectBrowse";
            this.btnProjectBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnProjectBrowse.TabIndex = 2;
            this.btnProjectBrowse.Text = "Browse ...";
            this.btnProjectBrowse.UseVisualStyleBackColor = true;
            this.btnProjectBrowse.Click += new System.EventHandler(this.btnProjectBrowse_Click);
            // 
            // chkBackup
            // 
            this.chkBackup.AutoSize = true;
            this.chkBackup.Location = new System.Drawing.Point(13, 75);
            this.chkBackup.Name = "chkBackup";
            this.chkBackup.Size = new System.Drawing.Size(535, 17);
            this.chkBackup.TabIndex = 3;
            this.chkBackup.Text = "I hereby confirm that I did a backup of my project and any potential damage to my" +
                " project can be rolled back";
            this.chkBackup.UseVisualStyleBackColor = true;
            // 
            // StepProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBackup);
            this.Controls.Add(this.btnProjectBrowse);
            this.Controls.Add(this.txtProject);
            this.Controls.Add(this.lblProject);
            this.Name = "StepProject";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(757, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.Button btnProjectBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox chkBackup;
    }
}
