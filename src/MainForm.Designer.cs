namespace TorraVia
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.WebBrowser webBrowser;

        private System.Windows.Forms.Timer timerCheck;

        private System.Windows.Forms.Panel backPanel;

        private System.Windows.Forms.RichTextBox checkStatusTextBox;

        private System.Windows.Forms.Label userLabel;

        private System.Windows.Forms.Label passwordLabel;

        private System.Windows.Forms.TextBox passwordTextBox;

        private System.Windows.Forms.TextBox userTextBox;

        private System.Windows.Forms.Button saveUserButton;

        private System.Windows.Forms.GroupBox loginGroupBox;

        private System.Windows.Forms.MenuStrip menuStrip;

        private System.Windows.Forms.ToolStripMenuItem regMenuItem;

        private System.Windows.Forms.ToolStripMenuItem scheduleMenuItem;

        private System.Windows.Forms.StatusStrip statusStrip;

        private System.Windows.Forms.ToolStripStatusLabel menuStatusLabel;

        private System.Windows.Forms.ToolStripMenuItem userMenuItem;

        private System.Windows.Forms.ComboBox userChooseComboBox;

        private System.Windows.Forms.Button addUserButton;

        private System.Windows.Forms.Button deleteUserButton;

        private System.Windows.Forms.Timer timerLogin;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.timerCheck = new System.Windows.Forms.Timer(this.components);
            this.checkStatusTextBox = new System.Windows.Forms.RichTextBox();
            this.backPanel = new System.Windows.Forms.Panel();
            this.loginGroupBox = new System.Windows.Forms.GroupBox();
            this.userChooseComboBox = new System.Windows.Forms.ComboBox();
            this.addUserButton = new System.Windows.Forms.Button();
            this.deleteUserButton = new System.Windows.Forms.Button();
            this.saveUserButton = new System.Windows.Forms.Button();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.userLabel = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.regMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.menuStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerLogin = new System.Windows.Forms.Timer(this.components);
            this.loginGroupBox.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowser.Location = new System.Drawing.Point(0, 25);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(2, 2, 220, 2);
            this.webBrowser.MinimumSize = new System.Drawing.Size(15, 16);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(618, 394);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser_Navigated);
            // 
            // timerCheck
            // 
            this.timerCheck.Interval = 2000;
            this.timerCheck.Tick += new System.EventHandler(this.timerCheck_Tick);
            // 
            // checkStatusTextBox
            // 
            this.checkStatusTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.checkStatusTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkStatusTextBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkStatusTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkStatusTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkStatusTextBox.Location = new System.Drawing.Point(619, 25);
            this.checkStatusTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.checkStatusTextBox.Name = "checkStatusTextBox";
            this.checkStatusTextBox.ReadOnly = true;
            this.checkStatusTextBox.Size = new System.Drawing.Size(155, 416);
            this.checkStatusTextBox.TabIndex = 3;
            this.checkStatusTextBox.Text = "";
            this.checkStatusTextBox.TextChanged += new System.EventHandler(this.checkStatusTextBox_TextChanged);
            // 
            // backPanel
            // 
            this.backPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.backPanel.Location = new System.Drawing.Point(618, 25);
            this.backPanel.Margin = new System.Windows.Forms.Padding(2);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(1, 416);
            this.backPanel.TabIndex = 4;
            // 
            // loginGroupBox
            // 
            this.loginGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.loginGroupBox.Controls.Add(this.userChooseComboBox);
            this.loginGroupBox.Controls.Add(this.addUserButton);
            this.loginGroupBox.Controls.Add(this.deleteUserButton);
            this.loginGroupBox.Controls.Add(this.saveUserButton);
            this.loginGroupBox.Controls.Add(this.userTextBox);
            this.loginGroupBox.Controls.Add(this.passwordTextBox);
            this.loginGroupBox.Controls.Add(this.passwordLabel);
            this.loginGroupBox.Controls.Add(this.userLabel);
            this.loginGroupBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.loginGroupBox.Location = new System.Drawing.Point(252, 108);
            this.loginGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.loginGroupBox.Name = "loginGroupBox";
            this.loginGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.loginGroupBox.Size = new System.Drawing.Size(270, 187);
            this.loginGroupBox.TabIndex = 5;
            this.loginGroupBox.TabStop = false;
            this.loginGroupBox.Text = "请输入账号和密码";
            this.loginGroupBox.Visible = false;
            this.loginGroupBox.VisibleChanged += new System.EventHandler(this.loginGroupBox_VisibleChanged);
            // 
            // userChooseComboBox
            // 
            this.userChooseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userChooseComboBox.FormattingEnabled = true;
            this.userChooseComboBox.Location = new System.Drawing.Point(24, 35);
            this.userChooseComboBox.Name = "userChooseComboBox";
            this.userChooseComboBox.Size = new System.Drawing.Size(188, 25);
            this.userChooseComboBox.TabIndex = 5;
            this.userChooseComboBox.SelectedIndexChanged += new System.EventHandler(this.userChooseComboBox_SelectedIndexChanged);
            // 
            // addUserButton
            // 
            this.addUserButton.Enabled = false;
            this.addUserButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.addUserButton.Location = new System.Drawing.Point(24, 143);
            this.addUserButton.Margin = new System.Windows.Forms.Padding(2);
            this.addUserButton.Name = "addUserButton";
            this.addUserButton.Size = new System.Drawing.Size(60, 25);
            this.addUserButton.TabIndex = 4;
            this.addUserButton.Text = "新增";
            this.addUserButton.UseVisualStyleBackColor = true;
            this.addUserButton.Click += new System.EventHandler(this.addUserButton_Click);
            // 
            // deleteUserButton
            // 
            this.deleteUserButton.Enabled = false;
            this.deleteUserButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.deleteUserButton.Location = new System.Drawing.Point(88, 143);
            this.deleteUserButton.Margin = new System.Windows.Forms.Padding(2);
            this.deleteUserButton.Name = "deleteUserButton";
            this.deleteUserButton.Size = new System.Drawing.Size(60, 25);
            this.deleteUserButton.TabIndex = 4;
            this.deleteUserButton.Text = "删除";
            this.deleteUserButton.UseVisualStyleBackColor = true;
            this.deleteUserButton.Click += new System.EventHandler(this.deleteUserButton_Click);
            // 
            // saveUserButton
            // 
            this.saveUserButton.Enabled = false;
            this.saveUserButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.saveUserButton.Location = new System.Drawing.Point(152, 143);
            this.saveUserButton.Margin = new System.Windows.Forms.Padding(2);
            this.saveUserButton.Name = "saveUserButton";
            this.saveUserButton.Size = new System.Drawing.Size(60, 25);
            this.saveUserButton.TabIndex = 4;
            this.saveUserButton.Text = "保存";
            this.saveUserButton.UseVisualStyleBackColor = true;
            this.saveUserButton.Click += new System.EventHandler(this.saveUserButton_Click);
            // 
            // userTextBox
            // 
            this.userTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userTextBox.Location = new System.Drawing.Point(88, 73);
            this.userTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(124, 23);
            this.userTextBox.TabIndex = 2;
            this.userTextBox.TextChanged += new System.EventHandler(this.userTextBox_TextChanged);
            this.userTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.userTextBox_KeyPress);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(88, 108);
            this.passwordTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(124, 23);
            this.passwordTextBox.TabIndex = 3;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            this.passwordTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.passwordTextBox_KeyPress);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.passwordLabel.Location = new System.Drawing.Point(21, 111);
            this.passwordLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(32, 17);
            this.passwordLabel.TabIndex = 1;
            this.passwordLabel.Text = "密码";
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userLabel.Location = new System.Drawing.Point(21, 76);
            this.userLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(32, 17);
            this.userLabel.TabIndex = 0;
            this.userLabel.Text = "账户";
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.White;
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regMenuItem,
            this.scheduleMenuItem,
            this.userMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(774, 25);
            this.menuStrip.TabIndex = 6;
            this.menuStrip.Text = "menuStrip";
            // 
            // regMenuItem
            // 
            this.regMenuItem.Name = "regMenuItem";
            this.regMenuItem.Size = new System.Drawing.Size(80, 21);
            this.regMenuItem.Text = "导入注册表";
            this.regMenuItem.Click += new System.EventHandler(this.regMenuItem_Click);
            this.regMenuItem.MouseEnter += new System.EventHandler(this.regMenuItem_MouseEnter);
            this.regMenuItem.MouseLeave += new System.EventHandler(this.regMenuItem_MouseLeave);
            // 
            // scheduleMenuItem
            // 
            this.scheduleMenuItem.Name = "scheduleMenuItem";
            this.scheduleMenuItem.Size = new System.Drawing.Size(92, 21);
            this.scheduleMenuItem.Text = "添加计划任务";
            this.scheduleMenuItem.Click += new System.EventHandler(this.scheduleMenuItem_Click);
            this.scheduleMenuItem.MouseEnter += new System.EventHandler(this.scheduleMenuItem_MouseEnter);
            this.scheduleMenuItem.MouseLeave += new System.EventHandler(this.scheduleMenuItem_MouseLeave);
            // 
            // userMenuItem
            // 
            this.userMenuItem.Name = "userMenuItem";
            this.userMenuItem.Size = new System.Drawing.Size(92, 21);
            this.userMenuItem.Text = "设置用户信息";
            this.userMenuItem.Click += new System.EventHandler(this.userMenuItem_Click);
            this.userMenuItem.MouseEnter += new System.EventHandler(this.userMenuItem_MouseEnter);
            this.userMenuItem.MouseLeave += new System.EventHandler(this.userMenuItem_MouseLeave);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 419);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip.Size = new System.Drawing.Size(618, 22);
            this.statusStrip.TabIndex = 7;
            this.statusStrip.Text = "statusStrip";
            // 
            // menuStatusLabel
            // 
            this.menuStatusLabel.Name = "menuStatusLabel";
            this.menuStatusLabel.Size = new System.Drawing.Size(243, 17);
            this.menuStatusLabel.Text = "欢迎使用本软件。Meldavan Studio ©2016";
            // 
            // timerLogin
            // 
            this.timerLogin.Interval = 30000;
            this.timerLogin.Tick += new System.EventHandler(this.timerLogin_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 441);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.loginGroupBox);
            this.Controls.Add(this.backPanel);
            this.Controls.Add(this.checkStatusTextBox);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例市工商局综合考核平台签到器";
            this.loginGroupBox.ResumeLayout(false);
            this.loginGroupBox.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
