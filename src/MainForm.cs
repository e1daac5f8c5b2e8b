/*
 * Runs an unattended daily sign-in on a web platform for each stored account. It loads
 * base64-encoded credentials, checks each account name against a downloaded authorization list,
 * and then relies on the embedded browser's Navigated and DocumentCompleted events. Those events
 * fill the login form, open the sign-in page and hand off to a two-second timer that clicks the
 * sign-in button. The userIndex, autoLoginCount and autoCheckCount fields carry progress between
 * these handlers: autoLoginAgain retries one user through a 30-second timer, and autoLoginNext
 * moves to the next user or reports a summary. The login group box edits the in-memory user list
 * and saves it in the same format init parses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace TorraVia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Application folder, set in the constructor; used to find the registry file and to
        /// relaunch the executable after credentials are first saved.
        /// </summary>
        public static string exePath = "";

        /// <summary>
        /// Position of the user currently being processed, shared by every browser and timer
        /// handler; isAutoCheckUser resumes from it rather than from zero.
        /// </summary>
        private int userIndex = 0;

        /// <summary>
        /// Credentials in the order they appear in the config text; combo box entry i maps directly
        /// to element i.
        /// </summary>
        private List<UserItem> userItems = new List<UserItem>();

        /// <summary>
        /// True only when init parsed an existing config, which makes a later save relaunch the
        /// program instead of starting the check in place.
        /// </summary>
        private bool isWriteFile = false;

        /// <summary>
        /// Set after each sign-in attempt so the next Navigated or DocumentCompleted event is
        /// consumed without acting on the page.
        /// </summary>
        private bool isTryCheck = false;

        /// <summary>
        /// The text served here is searched for the account name as a plain substring, not as a
        /// parsed list.
        /// </summary>
        private string autoCheckUsersUrl = "http://meldavan.example/autocheck-users";

        /// <summary>
        /// Login attempt number for the current user, starting at 1; autoLoginAgain moves to the
        /// next user once it reaches 4, so each user gets three logins.
        /// </summary>
        private int autoLoginCount = 1;

        /// <summary>
        /// Sign-in attempt number for the current page; a value of 6 also stops
        /// webBrowser_Navigated from restarting timerCheck after a successful click.
        /// </summary>
        private int autoCheckCount = 1;

        public MainForm()
        {
            InitializeComponent();
            // Suppresses script error dialogs from the platform's pages, which would otherwise
            // wait for a click and stall the automatic run.
            this.webBrowser.ScriptErrorsSuppressed = true;

            exePath = Application.StartupPath;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The welcome text gains the current year; the MouseLeave handlers restore this same
            // string.
            this.menuStatusLabel.Text = "欢迎使用本软件。Meldavan Studio ©2016-" + DateTime.Now.Year;
            // The automatic run starts only when a config was read and parsed; otherwise init has
            // already shown the login box for first-time entry.
            if (this.init())
            {
                this.isAutoCheckUser();
            }
        }

        /// <summary>
        /// Loads the saved users into userItems and reports whether there is anything to process. A
        /// "null" return from readConfig is treated as no config, and the login box is opened so
        /// credentials can be entered.
        /// </summary>
        private bool init()
        {
            this.checkStatusTextBox.Text += Functions.getNowDateTime() + "\n正在初始化...";
            string readString = Functions.readConfig();
            if (readString == "null")
            {
                this.loginGroupBox.Visible = true;
                return false;
            }

            try
            {
                // The stored text is base64 of Encoding.Default bytes, mirroring saveUserToFile;
                // an invalid string throws here and ends in the failure branch.
                readString = System.Text.Encoding.Default.GetString(Convert.FromBase64String(readString));

                // The text is read as key:value lines ending in CRLF, e.g. "count:2", then
                // "user0:", "password0:", "user1:" and "password1:" lines; a missing or
                // non-numeric count throws and fails the whole load.
                int userCount = Convert.ToInt32(Functions.getContentFromConfig(readString, "count:", "\r\n"));
                for (int i = 0; i < userCount; i++)
                {
                    UserItem userItem = new UserItem(
                        Functions.getContentFromConfig(readString, "user" + i + ":", "\r\n"),
                        Functions.getContentFromConfig(readString, "password" + i + ":", "\r\n"),
                        false
                    );
                    this.userItems.Add(userItem);
                }

                // Marks that the config came from disk, so saving later relaunches the program
                // with the new file.
                this.isWriteFile = true;

                this.writeCheckStatus(System.Drawing.Color.Green, "\n" + Functions.getNowDateTime() + "\n初始化成功！");
                return true;
            }
            catch
            {
                this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n初始化失败！");
                return false;
            }
        }

        /// <summary>
        /// Walks users from userIndex until one passes the authorization check. It then navigates
        /// to the login page and stops, leaving the rest to the browser events. A user not found in
        /// the downloaded text is skipped, and a network error hands off to autoLoginAgain for a
        /// timed retry of the same user.
        /// </summary>
        private void isAutoCheckUser()
        {
            for(; this.userIndex < this.userItems.Count; this.userIndex++)
            {
                try
                {                    
                    this.writeCheckStatus(System.Drawing.Color.Black, "\n" + Functions.getNowDateTime() + "\n正在验证用户" + (this.userIndex + 1) + "授权...");

                    // The authorization text is downloaded again for every user examined.
                    WebClient webClient = new WebClient();
                    StreamReader streamReader = new StreamReader(webClient.OpenRead(this.autoCheckUsersUrl));
                    string autoCheckUsers = streamReader.ReadToEnd();

                    // Substring match, so an account name that appears anywhere inside the
                    // downloaded text counts as authorized.
                    if (autoCheckUsers.Contains(this.userItems[this.userIndex].User))
                    {
                        this.webBrowser.Navigate("http://kpi-platform.example/Account/Login");
                        this.writeCheckStatus(System.Drawing.Color.Green, "\n" + Functions.getNowDateTime() + "\n用户通过授权认证！");
                        // Leaves the loop with userIndex still pointing at this user, which the
                        // browser handlers read for the credentials.
                        break;
                    }
                    else
                    {
                        this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n对不起，该用户未得到授权使用本软件！");
                        continue;
                    }
                }
                catch
                {
                    this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n授权认证网络错误！");
                    // Retrying goes through timerLogin, whose tick calls this method again for the
                    // same userIndex.
                    this.autoLoginAgain();
                    break;
                }
            }
        }

        /// <summary>
        /// Advances to the next user after the current one has finished or used up its retries,
        /// resetting both attempt counters. When no users remain, it counts the entries still not
        /// marked as checked and logs a summary.
        /// </summary>
        private void autoLoginNext()
        {
            // With zero or one user the method returns without advancing or logging a summary, so
            // a single-user run ends after its own result message.
            if(this.userItems.Count < 2)
            {
                return;
            }

            this.userIndex++;
            this.autoLoginCount = 1;
            this.autoCheckCount = 1;
            if (this.userIndex < this.userItems.Count)
            {
                this.isAutoCheckUser();
            }
            else
            {
                // Example: three users of whom one never signed in give notCheckedCount 1 and the
                // red message.
                int notCheckedCount = 0;
                foreach(UserItem userItem in this.userItems)
                {
                    if (!userItem.IsChecked)
                        notCheckedCount++;
                }
                if(notCheckedCount > 0)
                {
                    this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n所有签到任务执行完毕，有" + notCheckedCount + "个用户签到失败！");
                }
                else
                {
                    this.writeCheckStatus(System.Drawing.Color.Blue, "\n" + Functions.getNowDateTime() + "\n" + this.userItems.Count + "个用户今日均已签到！");
                }
            }
        }

        /// <summary>
        /// Schedules another login for the same user after the 30-second timerLogin interval, with
        /// the sign-in counter reset. autoLoginCount goes 1→2 and 2→3 with a retry each time; the
        /// third failure makes it 4, and control passes to autoLoginNext.
        /// </summary>
        private void autoLoginAgain()
        {
            this.autoLoginCount++;
            this.autoCheckCount = 1;
            if (this.autoLoginCount < 4)
            {
                this.writeCheckStatus(System.Drawing.Color.Black, "\n" + Functions.getNowDateTime() + "\n30s后再次尝试登陆...");
                this.timerLogin.Start();

            }
            else
            {
                this.autoLoginNext();
            }
            
        }

        /// <summary>
        /// Reacts to completed navigations once a login has been submitted. From the platform root
        /// it moves to the sign-in page, and on the sign-in page it starts timerCheck to look for
        /// the button.
        /// </summary>
        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Once every user has been processed, further navigation events are ignored, which
            // also keeps userIndex from indexing past the list.
            if(this.userIndex >= this.userItems.Count)
                return;

            // The first event after a sign-in attempt only clears the flag, so the page change
            // caused by that click does not restart the sequence.
            switch (this.isTryCheck)
            {
                case true:
                    this.isTryCheck = false;
                    break;
                case false:
                    switch (this.webBrowser.Url.ToString())
                    {
                        case "http://kpi-platform.example/":
                            this.writeCheckStatus(System.Drawing.Color.Black, "\n" + Functions.getNowDateTime() + "\n用户" + (this.userIndex + 1) + "尝试进入签到模块...");

                            try
                            {
                                this.webBrowser.Navigate("http://kpi-platform.example/#kpi/attendsign");
                                this.writeCheckStatus(System.Drawing.Color.Green, "\n" + Functions.getNowDateTime() + "\n进入签到模块成功！");
                            }
                            catch
                            {
                                this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n进入签到模块失败！");
                                this.autoLoginAgain();
                            }
                            break;

                        case "http://kpi-platform.example/#kpi/attendsign":
                            // A value of 6 means the sign-in already succeeded on this page, so
                            // the timer is not started again.
                            if (this.autoCheckCount < 6)
                                this.timerCheck.Start();
                            break;

                    }
                    break;
            }
        }
        /// <summary>
        /// Fills and submits the login form when the login page finishes loading. The element
        /// lookups use the page's own field ids, and the tenancy field is given a fixed value.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            switch (this.isTryCheck)
            {
                case true:
                    this.isTryCheck = false;
                    break;
                case false:
                    switch (this.webBrowser.Url.ToString())
                    {
                        case "http://kpi-platform.example/Account/Login":
                            this.writeCheckStatus(System.Drawing.Color.Black, "\n" + Functions.getNowDateTime() + "\n用户" + (this.userIndex + 1) + "尝试第" + this.autoLoginCount + "次登陆...");

                            try
                            {
                                HtmlElement loginButton = this.webBrowser.Document.All["submit"];
                                HtmlElement tenancyNameText = this.webBrowser.Document.All["tenancyName"];
                                HtmlElement userNameText = this.webBrowser.Document.All["loginName"];
                                HtmlElement passwordText = this.webBrowser.Document.All["loginPwd"];

                                tenancyNameText.SetAttribute("value", "gsj");
                                userNameText.SetAttribute("value", this.userItems[userIndex].User);
                                passwordText.SetAttribute("value", this.userItems[userIndex].Password);

                                loginButton.InvokeMember("click");
                                // Only the click has been dispatched at this point; whether the
                                // login worked shows up in the next navigation, which
                                // webBrowser_Navigated handles.
                                this.writeCheckStatus(System.Drawing.Color.Green, "\n" + Functions.getNowDateTime() + "\n登录成功！");
                            }
                            catch
                            {
                                this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n登录失败！");
                                this.autoLoginAgain();
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// One-shot check, stopped at entry and restarted only when another attempt is wanted. It
        /// reads the first button element on the page and decides by its markup: clickable sign-in
        /// button, hidden button (already signed), or a notice that no attendance is needed today.
        /// Each of these marks the user checked and moves on.
        /// </summary>
        private void timerCheck_Tick(object sender, EventArgs e)
        {
            this.timerCheck.Stop();
            this.writeCheckStatus(System.Drawing.Color.Black, "\n" + Functions.getNowDateTime() + "\n用户" + (this.userIndex + 1) + "尝试第" + this.autoCheckCount + "次签到...");

            try
            {
                HtmlElement checkButton = this.webBrowser.Document.GetElementsByTagName("button")[0];
                // The closing quote in the pattern keeps the hidden variant, class="signInBtn
                // hide", from matching this branch; that variant is handled below.
                if (checkButton.OuterHtml.Contains("class=\"signInBtn\""))
                {
                    checkButton.InvokeMember("click");
                    // Setting the counter to 6 blocks webBrowser_Navigated from starting another
                    // check when the click changes the page.
                    this.autoCheckCount = 6;
                    this.writeCheckStatus(System.Drawing.Color.Blue, "\n" + Functions.getNowDateTime() + "\n签到成功！");

                    // The entry is replaced rather than updated so the checked flag is set through
                    // the constructor; autoLoginNext later counts these flags.
                    this.userItems[this.userIndex] = new UserItem(this.userItems[this.userIndex].User,this.userItems[this.userIndex].Password,true);
                    this.autoLoginNext();
                }
                else if (checkButton.OuterHtml.Contains("class=\"signInBtn hide\""))
                {
                    this.writeCheckStatus(System.Drawing.Color.Blue, "\n" + Functions.getNowDateTime() + "\n今日已签到！");

                    this.userItems[this.userIndex] = new UserItem(this.userItems[this.userIndex].User, this.userItems[this.userIndex].Password, true);
                    this.autoLoginNext();
                }
                else if (this.webBrowser.Document.GetElementById("attendSign").OuterText.Contains("今日不需要考勤打卡"))
                {
                    this.writeCheckStatus(System.Drawing.Color.Blue, "\n" + Functions.getNowDateTime() + "\n今日不需要签到！");

                    this.userItems[this.userIndex] = new UserItem(this.userItems[this.userIndex].User, this.userItems[this.userIndex].Password, true);
                    this.autoLoginNext();
                }
                else
                {
                    // A page that loaded but matches none of the cases gets three tries in total:
                    // the counter goes 1→2 and 2→3 with a restart each time, and reaching 4 fails
                    // the login.
                    this.autoCheckCount++;
                    if (this.autoCheckCount < 4)
                    {                       
                        this.timerCheck.Start();
                    }
                    else
                    {
                        this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n签到失败！");
                        this.autoLoginAgain();
                    }
                }
                
            }
            catch
            {
                // Exceptions, typically from a page whose document or first button is not there
                // yet, allow five tries: a restart at counts 2 through 5, and failure when the
                // count reaches 6.
                this.autoCheckCount++;
                if (this.autoCheckCount < 6)
                {                   
                    this.timerCheck.Start();
                }
                else
                {
                    this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n签到失败！");
                    this.autoLoginAgain();
                }
            }
            
            // Always set after an attempt, so the next browser event is swallowed by the
            // isTryCheck checks in the two browser handlers.
            this.isTryCheck = true;
        }

        /// <summary>
        /// Fires 30 seconds after autoLoginAgain and re-runs the authorization check and login for
        /// the same userIndex.
        /// </summary>
        private void timerLogin_Tick(object sender, EventArgs e)
        {
            this.timerLogin.Stop();
            this.isAutoCheckUser();
        }

        /// <summary>
        /// Colours text appended at the end of the log; checkStatusTextBox_TextChanged keeps the
        /// caret at the end, so SelectionColor applies to the newly appended text.
        /// </summary>
        private void writeCheckStatus(System.Drawing.Color color,string text)
        {
            this.checkStatusTextBox.SelectionColor = color;
            this.checkStatusTextBox.AppendText(text);
        }

        /// <summary>
        /// Writes all users in the key:value CRLF format that init parses, base64-encoded from
        /// Encoding.Default bytes. For one user it builds "count:1", "user0:…" and "password0:…"
        /// lines. Returns false without writing when the list is empty, and also when the write
        /// throws; the login box is hidden only after a successful write.
        /// </summary>
        private bool saveUserToFile()
        {
            if(this.userItems.Count > 0)
            {
                string fileText = "count:" + this.userItems.Count.ToString() + "\r\n";

                for (int i = 0; i < this.userItems.Count; i++)
                {
                    fileText = fileText + "user" + i + ":" + this.userItems[i].User + "\r\n" + "password" + i + ":" + this.userItems[i].Password + "\r\n";
                }

                try
                {
                    Functions.writeConfig(Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(fileText)));

                    this.writeCheckStatus(System.Drawing.Color.Green, "\n" + Functions.getNowDateTime() + "\n保存用户密码成功！");
                    this.loginGroupBox.Visible = false;
                    return true;
                }
                catch
                {
                    this.writeCheckStatus(System.Drawing.Color.Red, "\n" + Functions.getNowDateTime() + "\n保存用户密码失败，请尝试以管理员身份运行本软件！");
                    return false;
                }
            }
            else
            {
                return false;
            }            
        }

        /// <summary>
        /// Rebuilds the combo box with one entry per user in list order plus a trailing new-user
        /// entry, then selects index. Selecting it triggers
        /// userChooseComboBox_SelectedIndexChanged, which fills the text boxes for that entry.
        /// </summary>
        private void refreshUserChooseComboBox(int index)
        {
            this.userChooseComboBox.Items.Clear();
            for(int i = 1; i <= this.userItems.Count; i++)
            {
                this.userChooseComboBox.Items.Add("-用户" + i + "-");
            }
            this.userChooseComboBox.Items.Add("-新增用户-");
            this.userChooseComboBox.SelectedIndex = index;

            // More than one entry means at least one real user exists, the only case in which
            // saving is allowed.
            if(this.userChooseComboBox.Items.Count > 1)
            {
                this.saveUserButton.Enabled = true;
            }
            else
            {
                this.saveUserButton.Enabled = false;
            }            
        }

        /// <summary>
        /// The button text selects the mode: "新增" appends a user, and any other text replaces the
        /// user at the selected combo index.
        /// </summary>
        private void addUserButton_Click(object sender, EventArgs e)
        {
            if(this.userTextBox.Text != "" && this.passwordTextBox.Text != "")
            {
                UserItem userItem = new UserItem(this.userTextBox.Text, this.passwordTextBox.Text, false);
                if(this.addUserButton.Text == "新增")
                {
                    // The selected index was the new-user entry, whose position equals the old
                    // user count. After the refresh that same index is the newly added user: with
                    // one user, index 1 becomes user 2.
                    this.userItems.Add(userItem);
                }
                else
                {
                    this.userItems[this.userChooseComboBox.SelectedIndex] = userItem;
                }
                // Disabled until the text changes again, so the same entry is not added twice.
                this.addUserButton.Enabled = false;
                this.refreshUserChooseComboBox(this.userChooseComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Enabled only while a real user entry is selected, so the index is within userItems;
        /// selecting 0 afterwards shows the new-user entry if the list is now empty.
        /// </summary>
        private void deleteUserButton_Click(object sender, EventArgs e)
        {
            this.userItems.RemoveAt(this.userChooseComboBox.SelectedIndex);
            this.refreshUserChooseComboBox(0);
        }

        /// <summary>
        /// When the config already existed at startup, the program relaunches itself so init reads
        /// the new file from scratch. On first setup the check starts directly from the in-memory
        /// list.
        /// </summary>
        private void saveUserButton_Click(object sender, EventArgs e)
        {
            this.saveUserButton.Enabled = false;
            if (this.saveUserToFile())
            {
                if (this.isWriteFile)
                {
                    System.Diagnostics.Process.Start(Path.Combine(exePath, "TorraVia.exe"));
                    this.Close();
                }
                else
                {
                    this.isAutoCheckUser();
                }
            }
        }

        /// <summary>
        /// Moves the caret to the end on every change, which keeps the latest log line visible and
        /// sets where writeCheckStatus's colour applies.
        /// </summary>
        private void checkStatusTextBox_TextChanged(object sender, EventArgs e)
        {
            this.checkStatusTextBox.SelectionStart = this.checkStatusTextBox.Text.Length;
            this.checkStatusTextBox.ScrollToCaret();
        }

        private void regMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening the file through the shell hands it to the registry editor's import; any
                // failure to start it shows the missing-file message.
                System.Diagnostics.Process.Start(exePath + "\\BRARIVIK_WebBrowser.reg");
            }
            catch
            {
                MessageBox.Show("导入失败，注册表文件丢失！");
            }
        }

        private void scheduleMenuItem_Click(object sender, EventArgs e)
        {
            Functions.addTaskSchedule();
        }

        /// <summary>
        /// Toggling visibility fires loginGroupBox_VisibleChanged, which refreshes the user list
        /// when the box opens.
        /// </summary>
        private void userMenuItem_Click(object sender, EventArgs e)
        {
            this.loginGroupBox.Visible = !this.loginGroupBox.Visible;
        }

        private void loginGroupBox_VisibleChanged(object sender, EventArgs e)
        {
            if (this.loginGroupBox.Visible)
                this.refreshUserChooseComboBox(0);
        }

        /// <summary>
        /// The new-user entry clears the boxes and switches the add button to append mode; any
        /// other entry's index maps straight into userItems and switches the button to edit mode.
        /// </summary>
        private void userChooseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.userChooseComboBox.Text == "-新增用户-")
            {
                this.userTextBox.Text = "";
                this.passwordTextBox.Text = "";
                this.addUserButton.Text = "新增";
                this.deleteUserButton.Enabled = false;
            }
            else
            {
                this.userTextBox.Text = this.userItems[this.userChooseComboBox.SelectedIndex].User;
                this.passwordTextBox.Text = this.userItems[this.userChooseComboBox.SelectedIndex].Password;
                this.addUserButton.Text = "修改";
                this.deleteUserButton.Enabled = true;
            }
        }

        /// <summary>
        /// The three MouseEnter handlers put a hint for their menu item in the status label, and
        /// the matching MouseLeave handlers restore the welcome text.
        /// </summary>
        private void regMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.menuStatusLabel.Text = "导入注册表文件并重启本软件，达到考核平台浏览器版本要求。";
        }

        private void regMenuItem_MouseLeave(object sender, EventArgs e)
        {
            this.menuStatusLabel.Text = "欢迎使用本软件。Meldavan Studio ©2016-" + DateTime.Now.Year;
        }

        private void scheduleMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.menuStatusLabel.Text = "添加计划任务，实现每日上午8:20自动运行本软件。";
        }

        private void scheduleMenuItem_MouseLeave(object sender, EventArgs e)
        {
            this.menuStatusLabel.Text = "欢迎使用本软件。Meldavan Studio ©2016-" + DateTime.Now.Year;
        }

        private void userMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.menuStatusLabel.Text = "设置用户用于登录平台的用户和密码。";
        }

        private void userMenuItem_MouseLeave(object sender, EventArgs e)
        {
            this.menuStatusLabel.Text = "欢迎使用本软件。Meldavan Studio ©2016-" + DateTime.Now.Year;
        }

        /// <summary>
        /// Adding is allowed only for an account of exactly 11 characters and a password of at
        /// least 6, both after trimming; passwordTextBox_TextChanged applies the same rule so
        /// either edit re-evaluates it.
        /// </summary>
        private void userTextBox_TextChanged(object sender, EventArgs e)
        {
            if(this.userTextBox.Text.Trim().Length != 11 || this.passwordTextBox.Text.Trim().Length < 6)
            {
                this.addUserButton.Enabled = false;
            }
            else
            {
                this.addUserButton.Enabled = true;
            }
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.userTextBox.Text.Trim().Length != 11 || this.passwordTextBox.Text.Trim().Length < 6)
            {
                this.addUserButton.Enabled = false;
            }
            else
            {
                this.addUserButton.Enabled = true;
            }
        }

        /// <summary>
        /// Enter moves focus from the account box to the password box.
        /// </summary>
        private void userTextBox_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            if (e.KeyChar == (char)Keys.Enter)
            { 
                this.passwordTextBox.Focus(); 
            }  
        }

        /// <summary>
        /// Enter in the password box saves and then relaunches or starts checking, as
        /// saveUserButton_Click does. It saves the list as it stands, so text typed but not yet
        /// added is not included.
        /// </summary>
        private void passwordTextBox_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            if (e.KeyChar == (char)Keys.Enter)  
            {
                if (!this.saveUserToFile())
                    return;
                if (this.isWriteFile)
                {
                    System.Diagnostics.Process.Start(Path.Combine(exePath, "TorraVia.exe"));
                    this.Close();
                }
                else
                {
                    this.isAutoCheckUser();
                }
            }  
        }  
    }
}
