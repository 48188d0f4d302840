namespace RFTool
{
    partial class setDeviceParameters
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.ComboBox typeList;
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.ComboBox locationList;
        private System.Windows.Forms.Label customNameLabel;
        private System.Windows.Forms.TextBox customNameText;
        private System.Windows.Forms.Button nextButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeList = new System.Windows.Forms.ComboBox();
            this.locationLabel = new System.Windows.Forms.Label();
            this.locationList = new System.Windows.Forms.ComboBox();
            this.customNameLabel = new System.Windows.Forms.Label();
            this.customNameText = new System.Windows.Forms.TextBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.typeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.typeList, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.locationLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.locationList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.customNameLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.customNameText, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.nextButton, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(520, 240);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // typeLabel
            // 
            this.typeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // typeList
            // 
            this.typeList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.typeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeList.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.typeList.Name = "typeList";
            this.typeList.TabIndex = 0;
            // 
            // locationLabel
            // 
            this.locationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // locationList
            // 
            this.locationList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.locationList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.locationList.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.locationList.Name = "locationList";
            this.locationList.TabIndex = 1;
            // 
            // customNameLabel
            // 
            this.customNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customNameLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.customNameLabel.Name = "customNameLabel";
            this.customNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customNameText
            // 
            this.customNameText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.customNameText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.customNameText.MaxLength = 16;
            this.customNameText.Name = "customNameText";
            this.customNameText.TabIndex = 2;
            // 
            // nextButton
            // 
            this.nextButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nextButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.nextButton.Name = "nextButton";
            this.nextButton.TabIndex = 3;
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // setDeviceParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 240);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "setDeviceParameters";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "setDeviceParameters";
            this.TopMost = true;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
