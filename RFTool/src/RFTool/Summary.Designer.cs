namespace RFTool
{
    partial class Summary
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView unitList;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button addUnitButton;
        private System.Windows.Forms.Button updateButton;
        private System.Windows.Forms.Button eventLogButton;
        private System.Windows.Forms.Button uploadButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.ColumnHeader serialColumn;
        private System.Windows.Forms.ColumnHeader alarmTypeColumn;
        private System.Windows.Forms.ColumnHeader locationColumn;
        private System.Windows.Forms.ColumnHeader lastDownloadColumn;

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
            this.unitList = new System.Windows.Forms.ListView();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.loadButton = new System.Windows.Forms.Button();
            this.addUnitButton = new System.Windows.Forms.Button();
            this.updateButton = new System.Windows.Forms.Button();
            this.eventLogButton = new System.Windows.Forms.Button();
            this.uploadButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.serialColumn = new System.Windows.Forms.ColumnHeader();
            this.alarmTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.locationColumn = new System.Windows.Forms.ColumnHeader();
            this.lastDownloadColumn = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.unitList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPanel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 761);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // unitList
            // 
            this.unitList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.serialColumn, this.alarmTypeColumn, this.locationColumn, this.lastDownloadColumn});
            this.unitList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitList.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.unitList.FullRowSelect = true;
            this.unitList.HideSelection = false;
            this.unitList.MultiSelect = false;
            this.unitList.Name = "unitList";
            this.unitList.TabIndex = 0;
            this.unitList.UseCompatibleStateImageBehavior = false;
            this.unitList.View = System.Windows.Forms.View.Details;
            this.unitList.SelectedIndexChanged += new System.EventHandler(this.unitList_SelectedIndexChanged);
            this.serialColumn.Width = 200;
            this.alarmTypeColumn.Width = 300;
            this.locationColumn.Width = 250;
            this.lastDownloadColumn.Width = 250;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.loadButton, this.addUnitButton, this.updateButton, this.eventLogButton, this.uploadButton, this.exitButton});
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.TabIndex = 1;
            // 
            // loadButton
            // 
            this.loadButton.BackColor = System.Drawing.Color.White;
            this.loadButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(180, 60);
            this.loadButton.TabIndex = 1;
            this.loadButton.UseVisualStyleBackColor = false;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // addUnitButton
            // 
            this.addUnitButton.BackColor = System.Drawing.Color.White;
            this.addUnitButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.addUnitButton.Name = "addUnitButton";
            this.addUnitButton.Size = new System.Drawing.Size(180, 60);
            this.addUnitButton.TabIndex = 2;
            this.addUnitButton.UseVisualStyleBackColor = false;
            this.addUnitButton.Click += new System.EventHandler(this.addUnitButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.BackColor = System.Drawing.Color.White;
            this.updateButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(180, 60);
            this.updateButton.TabIndex = 3;
            this.updateButton.UseVisualStyleBackColor = false;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // eventLogButton
            // 
            this.eventLogButton.BackColor = System.Drawing.Color.White;
            this.eventLogButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.eventLogButton.Name = "eventLogButton";
            this.eventLogButton.Size = new System.Drawing.Size(180, 60);
            this.eventLogButton.TabIndex = 4;
            this.eventLogButton.UseVisualStyleBackColor = false;
            this.eventLogButton.Click += new System.EventHandler(this.eventLogButton_Click);
            // 
            // uploadButton
            // 
            this.uploadButton.BackColor = System.Drawing.Color.White;
            this.uploadButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(180, 60);
            this.uploadButton.TabIndex = 5;
            this.uploadButton.UseVisualStyleBackColor = false;
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.White;
            this.exitButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(180, 60);
            this.exitButton.TabIndex = 6;
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // Summary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Summary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Summary";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
