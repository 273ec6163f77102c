namespace ImportToolkit
{
    partial class StepFinished
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        private System.Windows.Forms.Label lblFinished;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.LinkLabel lnkSameProject;
        private System.Windows.Forms.LinkLabel lnkNewSession;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkClose;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFinished = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lnkSameProject = new System.Windows.Forms.LinkLabel();
            this.lnkNewSession = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lnkClose = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblFinished
            // 
            this.lblFinished.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFinished.Location = new System.Drawing.Point(10, 10);
            this.lblFinished.Name = "lblFinished";
            this.lblFinished.Size = new System.Drawing.Size(610, 32);
            this.lblFinished.TabIndex = 0;
            this.lblFinished.Text = "The import has finished. Press close to exit the application.";
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTotal.Location = new System.Drawing.Point(10, 42);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(610, 63);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "Total items imported:";
            // 
            // lnkSameProject
            // 
            this.lnkSameProject.AutoSize = true;
            this.lnkSameProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkSameProject.Location = new System.Drawing.Point(10, 125);
            this.lnkSameProject.Name = "lnkSameProject";
            this.lnkSameProject.Size = new System.Drawing.Size(180, 13);
            this.lnkSameProject.TabIndex = 2;
            this.lnkSameProject.TabStop = true;
            this.lnkSameProject.Text = "Import other data to the same project";
            this.lnkSameProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSameProject_LinkClicked);
            // 
            // lnkNewSession
            // 
            this.lnkNewSession.AutoSize = true;
            this.lnkNewSession.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkNewSession.Location = new System.Drawing.Point(10, 138);
            this.lnkNewSession.Name = "lnkNewSession";
            this.lnkNewSession.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lnkNewSession.Size = new System.Drawing.Size(121, 18);
            this.lnkNewSession.TabIndex = 3;
            this.lnkNewSession.TabStop = true;
            this.lnkNewSession.Text = "Start new import session";
            this.lnkNewSession.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewSession_LinkClicked);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(10, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(610, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Continue with:";
            // 
            // lnkClose
            // 
            this.lnkClose.AutoSize = true;
            this.lnkClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkClose.Location = new System.Drawing.Point(10, 156);
            this.lnkClose.Name = "lnkClose";
            this.lnkClose.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lnkClose.Size = new System.Drawing.Size(102, 18);
            this.lnkClose.TabIndex = 5;
            this.lnkClose.TabStop = true;
            this.lnkClose.Text = "Close the import tool";
            this.lnkClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClose_LinkClicked);
            // 
            // StepFinished
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkClose);
            this.Controls.Add(this.lnkNewSession);
            this.Controls.Add(this.lnkSameProject);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblFinished);
            this.Name = "StepFinished";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(630, 275);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
