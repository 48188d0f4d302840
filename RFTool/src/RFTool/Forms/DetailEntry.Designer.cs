namespace RFTool.Forms
{
    partial class DetailEntry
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uploadGroup = new System.Windows.Forms.GroupBox();
            this.councilList = new System.Windows.Forms.ListBox();
            this.uploadButton = new System.Windows.Forms.Button();
            this.detailGroup = new System.Windows.Forms.GroupBox();
            this.UPRNLabel = new System.Windows.Forms.Label();
            this.uprnText = new System.Windows.Forms.TextBox();
            this.posctCodeLabel = new System.Windows.Forms.Label();
            this.postcodeText = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.countryText = new System.Windows.Forms.TextBox();
            this.addressText = new System.Windows.Forms.TextBox();
            this.countryLabel = new System.Windows.Forms.Label();
            this.cityLabel = new System.Windows.Forms.Label();
            this.cityText = new System.Windows.Forms.TextBox();
            this.loginGroup = new System.Windows.Forms.GroupBox();
            this.emailNameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.getCouncilButton = new System.Windows.Forms.Button();
            this.emailText = new System.Windows.Forms.TextBox();
            this.passwordText = new System.Windows.Forms.TextBox();
            this.exitButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.uploadGroup.SuspendLayout();
            this.detailGroup.SuspendLayout();
            this.loginGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.exitButton, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1015, 544);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(134, 89);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.uploadGroup);
            this.panel1.Controls.Add(this.detailGroup);
            this.panel1.Controls.Add(this.loginGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(145, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(866, 440);
            this.panel1.TabIndex = 2;
            // 
            // uploadGroup
            // 
            this.uploadGroup.Controls.Add(this.councilList);
            this.uploadGroup.Controls.Add(this.uploadButton);
            this.uploadGroup.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uploadGroup.Location = new System.Drawing.Point(521, 140);
            this.uploadGroup.Name = "uploadGroup";
            this.uploadGroup.Size = new System.Drawing.Size(334, 289);
            this.uploadGroup.TabIndex = 24;
            this.uploadGroup.TabStop = false;
            this.uploadGroup.Text = "Step 3: Select Council + Upload";
            // 
            // councilList
            // 
            this.councilList.FormattingEnabled = true;
            this.councilList.ItemHeight = 30;
            this.councilList.Location = new System.Drawing.Point(6, 34);
            this.councilList.Name = "councilList";
            this.councilList.Size = new System.Drawing.Size(311, 154);
            this.councilList.TabIndex = 19;
            // 
            // uploadButton
            // 
            this.uploadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uploadButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uploadButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.uploadButton.Location = new System.Drawing.Point(183, 200);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(134, 83);
            this.uploadButton.TabIndex = 18;
            this.uploadButton.Text = "Upload";
            this.uploadButton.UseVisualStyleBackColor = true;
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // detailGroup
            // 
            this.detailGroup.Controls.Add(this.UPRNLabel);
            this.detailGroup.Controls.Add(this.uprnText);
            this.detailGroup.Controls.Add(this.posctCodeLabel);
            this.detailGroup.Controls.Add(this.postcodeText);
            this.detailGroup.Controls.Add(this.addressLabel);
            this.detailGroup.Controls.Add(this.countryText);
            this.detailGroup.Controls.Add(this.addressText);
            this.detailGroup.Controls.Add(this.countryLabel);
            this.detailGroup.Controls.Add(this.cityLabel);
            this.detailGroup.Controls.Add(this.cityText);
            this.detailGroup.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detailGroup.Location = new System.Drawing.Point(14, 140);
            this.detailGroup.Name = "detailGroup";
            this.detailGroup.Size = new System.Drawing.Size(501, 289);
            this.detailGroup.TabIndex = 23;
            this.detailGroup.TabStop = false;
            this.detailGroup.Text = "Step 2: Enter Installation Details";
            // 
            // UPRNLabel
            // 
            this.UPRNLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UPRNLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UPRNLabel.Location = new System.Drawing.Point(28, 43);
            this.UPRNLabel.Name = "UPRNLabel";
            this.UPRNLabel.Size = new System.Drawing.Size(153, 32);
            this.UPRNLabel.TabIndex = 8;
            this.UPRNLabel.Text = "UPRN";
            this.UPRNLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uprnText
            // 
            this.uprnText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uprnText.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.uprnText.Location = new System.Drawing.Point(201, 41);
            this.uprnText.Name = "uprnText";
            this.uprnText.Size = new System.Drawing.Size(250, 35);
            this.uprnText.TabIndex = 9;
            // 
            // posctCodeLabel
            // 
            this.posctCodeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.posctCodeLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.posctCodeLabel.Location = new System.Drawing.Point(28, 90);
            this.posctCodeLabel.Name = "posctCodeLabel";
            this.posctCodeLabel.Size = new System.Drawing.Size(153, 32);
            this.posctCodeLabel.TabIndex = 10;
            this.posctCodeLabel.Text = "Postcode";
            this.posctCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // postcodeText
            // 
            this.postcodeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.postcodeText.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.postcodeText.Location = new System.Drawing.Point(201, 87);
            this.postcodeText.Name = "postcodeText";
            this.postcodeText.Size = new System.Drawing.Size(250, 35);
            this.postcodeText.TabIndex = 11;
            // 
            // addressLabel
            // 
            this.addressLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressLabel.Location = new System.Drawing.Point(28, 133);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(153, 32);
            this.addressLabel.TabIndex = 12;
            this.addressLabel.Text = "Address";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // countryText
            // 
            this.countryText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.countryText.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.countryText.Location = new System.Drawing.Point(201, 217);
            this.countryText.Name = "countryText";
            this.countryText.Size = new System.Drawing.Size(250, 35);
            this.countryText.TabIndex = 17;
            // 
            // addressText
            // 
            this.addressText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.addressText.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.addressText.Location = new System.Drawing.Point(201, 131);
            this.addressText.Name = "addressText";
            this.addressText.Size = new System.Drawing.Size(250, 35);
            this.addressText.TabIndex = 13;
            // 
            // countryLabel
            // 
            this.countryLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.countryLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.countryLabel.Location = new System.Drawing.Point(28, 219);
            this.countryLabel.Name = "countryLabel";
            this.countryLabel.Size = new System.Drawing.Size(153, 32);
            this.countryLabel.TabIndex = 16;
            this.countryLabel.Text = "Country";
            this.countryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cityLabel
            // 
            this.cityLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cityLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cityLabel.Location = new System.Drawing.Point(28, 176);
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Size = new System.Drawing.Size(153, 32);
            this.cityLabel.TabIndex = 14;
            this.cityLabel.Text = "City";
            this.cityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cityText
            // 
            this.cityText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cityText.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.cityText.Location = new System.Drawing.Point(201, 174);
            this.cityText.Name = "cityText";
            this.cityText.Size = new System.Drawing.Size(250, 35);
            this.cityText.TabIndex = 15;
            // 
            // loginGroup
            // 
            this.loginGroup.Controls.Add(this.emailNameLabel);
            this.loginGroup.Controls.Add(this.passwordLabel);
            this.loginGroup.Controls.Add(this.getCouncilButton);
            this.loginGroup.Controls.Add(this.emailText);
            this.loginGroup.Controls.Add(this.passwordText);
            this.loginGroup.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loginGroup.Location = new System.Drawing.Point(14, 3);
            this.loginGroup.Name = "loginGroup";
            this.loginGroup.Size = new System.Drawing.Size(841, 131);
            this.loginGroup.TabIndex = 22;
            this.loginGroup.TabStop = false;
            this.loginGroup.Text = "Step 1: Login";
            // 
            // emailNameLabel
            // 
            this.emailNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.emailNameLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailNameLabel.Location = new System.Drawing.Point(28, 42);
            this.emailNameLabel.Name = "emailNameLabel";
            this.emailNameLabel.Size = new System.Drawing.Size(153, 32);
            this.emailNameLabel.TabIndex = 2;
            this.emailNameLabel.Text = "Installer E-Mail";
            this.emailNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // passwordLabel
            // 
            this.passwordLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.passwordLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordLabel.Location = new System.Drawing.Point(28, 85);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(153, 32);
            this.passwordLabel.TabIndex = 4;
            this.passwordLabel.Text = "Password";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // getCouncilButton
            // 
            this.getCouncilButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getCouncilButton.Location = new System.Drawing.Point(701, 35);
            this.getCouncilButton.Name = "getCouncilButton";
            this.getCouncilButton.Size = new System.Drawing.Size(134, 83);
            this.getCouncilButton.TabIndex = 21;
            this.getCouncilButton.Text = "Login";
            this.getCouncilButton.UseVisualStyleBackColor = true;
            this.getCouncilButton.Click += new System.EventHandler(this.getCouncilButton_Click);
            // 
            // emailText
            // 
            this.emailText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.emailText.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.emailText.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.emailText.Location = new System.Drawing.Point(201, 40);
            this.emailText.Name = "emailText";
            this.emailText.Size = new System.Drawing.Size(250, 35);
            this.emailText.TabIndex = 5;
            // 
            // passwordText
            // 
            this.passwordText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordText.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.passwordText.Location = new System.Drawing.Point(201, 83);
            this.passwordText.Name = "passwordText";
            this.passwordText.PasswordChar = '*';
            this.passwordText.Size = new System.Drawing.Size(250, 35);
            this.passwordText.TabIndex = 6;
            this.passwordText.UseSystemPasswordChar = true;
            // 
            // exitButton
            // 
            this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exitButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.exitButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.exitButton.Location = new System.Drawing.Point(4, 457);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(134, 83);
            this.exitButton.TabIndex = 19;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // DetailEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1015, 544);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DetailEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Installation Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DetailEntry_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.uploadGroup.ResumeLayout(false);
            this.detailGroup.ResumeLayout(false);
            this.detailGroup.PerformLayout();
            this.loginGroup.ResumeLayout(false);
            this.loginGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox passwordText;
        private System.Windows.Forms.TextBox emailText;
        private System.Windows.Forms.Label emailNameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox countryText;
        private System.Windows.Forms.Label countryLabel;
        private System.Windows.Forms.TextBox cityText;
        private System.Windows.Forms.Label cityLabel;
        private System.Windows.Forms.TextBox addressText;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox postcodeText;
        private System.Windows.Forms.Label posctCodeLabel;
        private System.Windows.Forms.TextBox uprnText;
        private System.Windows.Forms.Label UPRNLabel;
        private System.Windows.Forms.Button uploadButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button getCouncilButton;
        private System.Windows.Forms.GroupBox uploadGroup;
        private System.Windows.Forms.ListBox councilList;
        private System.Windows.Forms.GroupBox detailGroup;
        private System.Windows.Forms.GroupBox loginGroup;
    }
}
