namespace HighLevelControl
{
    partial class UI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpR1 = new System.Windows.Forms.GroupBox();
            this.lblDataR1 = new System.Windows.Forms.Label();
            this.lblCommandR1 = new System.Windows.Forms.Label();
            this.cmbCommandR1 = new System.Windows.Forms.ComboBox();
            this.grpR2 = new System.Windows.Forms.GroupBox();
            this.lblDataR2 = new System.Windows.Forms.Label();
            this.lblCommandR2 = new System.Windows.Forms.Label();
            this.cmbCommandR2 = new System.Windows.Forms.ComboBox();
            this.grpR1.SuspendLayout();
            this.grpR2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpR1
            // 
            this.grpR1.Controls.Add(this.lblDataR1);
            this.grpR1.Controls.Add(this.lblCommandR1);
            this.grpR1.Controls.Add(this.cmbCommandR1);
            this.grpR1.Location = new System.Drawing.Point(12, 12);
            this.grpR1.Name = "grpR1";
            this.grpR1.Size = new System.Drawing.Size(300, 200);
            this.grpR1.TabIndex = 0;
            this.grpR1.TabStop = false;
            this.grpR1.Text = "Robot 1 (eeepc1)";
            // 
            // lblDataR1
            // 
            this.lblDataR1.Location = new System.Drawing.Point(10, 22);
            this.lblDataR1.Name = "lblDataR1";
            this.lblDataR1.Size = new System.Drawing.Size(280, 110);
            this.lblDataR1.TabIndex = 0;
            this.lblDataR1.Text = "No data yet";
            // 
            // lblCommandR1
            // 
            this.lblCommandR1.AutoSize = true;
            this.lblCommandR1.Location = new System.Drawing.Point(10, 145);
            this.lblCommandR1.Name = "lblCommandR1";
            this.lblCommandR1.Size = new System.Drawing.Size(60, 13);
            this.lblCommandR1.TabIndex = 1;
            this.lblCommandR1.Text = "Command:";
            // 
            // cmbCommandR1
            // 
            this.cmbCommandR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandR1.Items.AddRange(new object[] {
            "Safe Wander",
            "Wall Follow - Right",
            "Wall Follow - Left",
            "Turn Left",
            "Turn Right",
            "Go Forward",
            "Go Backward",
            "Stop"});
            this.cmbCommandR1.Location = new System.Drawing.Point(80, 142);
            this.cmbCommandR1.Name = "cmbCommandR1";
            this.cmbCommandR1.Size = new System.Drawing.Size(200, 21);
            this.cmbCommandR1.TabIndex = 2;
            // 
            // grpR2
            // 
            this.grpR2.Controls.Add(this.lblDataR2);
            this.grpR2.Controls.Add(this.lblCommandR2);
            this.grpR2.Controls.Add(this.cmbCommandR2);
            this.grpR2.Location = new System.Drawing.Point(324, 12);
            this.grpR2.Name = "grpR2";
            this.grpR2.Size = new System.Drawing.Size(300, 200);
            this.grpR2.TabIndex = 1;
            this.grpR2.TabStop = false;
            this.grpR2.Text = "Robot 2 (eeepc2)";
            // 
            // lblDataR2
            // 
            this.lblDataR2.Location = new System.Drawing.Point(10, 22);
            this.lblDataR2.Name = "lblDataR2";
            this.lblDataR2.Size = new System.Drawing.Size(280, 110);
            this.lblDataR2.TabIndex = 0;
            this.lblDataR2.Text = "No data yet";
            // 
            // lblCommandR2
            // 
            this.lblCommandR2.AutoSize = true;
            this.lblCommandR2.Location = new System.Drawing.Point(10, 145);
            this.lblCommandR2.Name = "lblCommandR2";
            this.lblCommandR2.Size = new System.Drawing.Size(60, 13);
            this.lblCommandR2.TabIndex = 1;
            this.lblCommandR2.Text = "Command:";
            // 
            // cmbCommandR2
            // 
            this.cmbCommandR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandR2.Items.AddRange(new object[] {
            "Safe Wander",
            "Wall Follow - Right",
            "Wall Follow - Left",
            "Turn Left",
            "Turn Right",
            "Go Forward",
            "Go Backward",
            "Stop"});
            this.cmbCommandR2.Location = new System.Drawing.Point(80, 142);
            this.cmbCommandR2.Name = "cmbCommandR2";
            this.cmbCommandR2.Size = new System.Drawing.Size(200, 21);
            this.cmbCommandR2.TabIndex = 2;
            // 
            // UI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 224);
            this.Controls.Add(this.grpR1);
            this.Controls.Add(this.grpR2);
            this.Name = "UI";
            this.Text = "UI";
            this.grpR1.ResumeLayout(false);
            this.grpR1.PerformLayout();
            this.grpR2.ResumeLayout(false);
            this.grpR2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpR1;
        private System.Windows.Forms.Label lblDataR1;
        private System.Windows.Forms.Label lblCommandR1;
        private System.Windows.Forms.ComboBox cmbCommandR1;
        private System.Windows.Forms.GroupBox grpR2;
        private System.Windows.Forms.Label lblDataR2;
        private System.Windows.Forms.Label lblCommandR2;
        private System.Windows.Forms.ComboBox cmbCommandR2;
    }
}
