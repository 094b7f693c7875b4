namespace ImuCalMainApp {
    partial class AboutFrame {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            // Clean up any resources being used.
            if (disposing && (components != null)) {
                components.Dispose();
            };
            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            this.Tabout = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Tabout
            // 
            this.Tabout.AutoSize = true;
            this.Tabout.Location = new System.Drawing.Point(13, 13);
            this.Tabout.Name = "Tabout";
            this.Tabout.Size = new System.Drawing.Size(40, 13);
            this.Tabout.TabIndex = 2;
            this.Tabout.Text = "noText";
            this.Tabout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(403, 298);
            this.Controls.Add(this.Tabout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutFrame";
            this.Text = "About IMU tool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AboutFrame_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Tabout;

    }
}
