namespace RFTool
{
   partial class Update
   {
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.Label updateLabel;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.updateLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // updateLabel
         // 
         this.updateLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.updateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.updateLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.updateLabel.Location = new System.Drawing.Point(0, 0);
         this.updateLabel.Name = "updateLabel";
         this.updateLabel.Size = new System.Drawing.Size(220, 64);
         this.updateLabel.TabIndex = 0;
         this.updateLabel.Text = "Updating...";
         this.updateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // Update
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(220, 64);
         this.Controls.Add(this.updateLabel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.Name = "Update";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Update";
         this.TopMost = true;
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Update_FormClosing);
         this.ResumeLayout(false);
      }
   }
}
