using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TorraVia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test drives the real MainForm through its controls, as a user would, against the stand-ins in stubs/.
public class MainFormTests : IDisposable
{
    // The program's folder: under the test host, Mono's Application.StartupPath is the host's own.
    private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

    /// <summary>
    /// Holds the saved accounts as Base64 of UTF-8 text; each test starts and ends with it deleted.
    /// </summary>
    private static readonly string ConfigPath = Path.Combine(Folder, "BRARIVIK_Config.ini");

    private static readonly string StubsBin = Path.GetFullPath(Path.Combine(Folder, "..", "..", "..", "..", "..", "stubs", "bin"));

    private readonly List<Form> forms = new List<Form>();

    private readonly List<Process> servers = new List<Process>();

    private readonly List<string> recorded = new List<string>();

    public MainFormTests()
    {
        File.Delete(ConfigPath);
        Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
        // Nothing listens on this port, so every request fails to connect until Platform()
        // replaces the proxy; the network-error test relies on this.
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + FreePort());
    }

    public void Dispose()
    {
        this.forms.ForEach(form => form.Dispose());
        this.servers.ForEach(server => server.Kill());
        File.Delete(ConfigPath);
        File.Delete(Path.Combine(StubsBin, "tasks.txt"));
    }

    [Fact]
    public void StartShowsTheAccountBoxReadsSavedAccountsAndReportsABrokenFile()
    {
        MainForm first = this.Start();
        Assert.True(Find<GroupBox>(first, "loginGroupBox").Visible);
        Assert.EndsWith("©2016-" + DateTime.Now.Year, Find<StatusStrip>(first, "statusStrip").Items[0].Text);
        AddAccount(first, "13800000001", "secret1");
        AddAccount(first, "13800000002", "secret2");
        Find<Button>(first, "saveUserButton").PerformClick();

        MainForm second = this.Start();
        Assert.Contains("初始化成功！", Log(second));
        Assert.False(Find<GroupBox>(second, "loginGroupBox").Visible);
        Click(second, "userMenuItem");
        // Saved accounts are listed by number, with the add-new entry always last; AddAccount
        // selects that entry.
        Assert.Equal(new[] { "-用户1-", "-用户2-", "-新增用户-" }, Find<ComboBox>(second, "userChooseComboBox").Items.Cast<string>());
        Assert.Equal("13800000001", Find<TextBox>(second, "userTextBox").Text);

        File.WriteAllText(ConfigPath, "count:1 is not Base64");
        Assert.Contains("初始化失败！", Log(this.Start()));
    }

    [Fact]
    public void AccountBoxAddsChangesDeletesAndSavesAccounts()
    {
        MainForm form = this.Start();
        Button add = Find<Button>(form, "addUserButton");
        // Boundaries of the add button: a ten-character user or a five-character password keeps it
        // disabled, and 11 and 6 characters enable it.
        Find<TextBox>(form, "userTextBox").Text = "1380000000";
        Find<TextBox>(form, "passwordTextBox").Text = "secret";
        Assert.False(add.Enabled);
        Find<TextBox>(form, "userTextBox").Text = "13800000001";
        Find<TextBox>(form, "passwordTextBox").Text = "12345";
        Assert.False(add.Enabled);
        Find<TextBox>(form, "passwordTextBox").Text = "123456";
        Assert.True(add.Enabled);

        add.PerformClick();
        AddAccount(form, "13800000002", "secret2");
        AddAccount(form, "13800000003", "secret3");
        ComboBox list = Find<ComboBox>(form, "userChooseComboBox");
        Assert.Equal(4, list.Items.Count);

        // Picking an existing account turns the add button into 修改, which overwrites that
        // account's password.
        list.SelectedIndex = 1;
        Assert.Equal("修改", add.Text);
        Find<TextBox>(form, "passwordTextBox").Text = "changed";
        add.PerformClick();
        list.SelectedIndex = 0;
        Find<Button>(form, "deleteUserButton").PerformClick();
        Assert.Equal(new[] { "-用户1-", "-用户2-", "-新增用户-" }, list.Items.Cast<string>());

        Find<Button>(form, "saveUserButton").PerformClick();
        Assert.Contains("保存用户密码成功！", Log(form));
        Assert.Equal("count:2\r\nuser0:13800000002\r\npassword0:changed\r\nuser1:13800000003\r\npassword1:secret3\r\n",
            Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(ConfigPath))));

        // Enter in the password box with nothing to save neither restarts nor closes the program.
        MainForm saved = this.Start();
        Click(saved, "userMenuItem");
        Find<Button>(saved, "deleteUserButton").PerformClick();
        Find<Button>(saved, "deleteUserButton").PerformClick();
        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<TextBox>(saved, "passwordTextBox"), new object[] { new KeyPressEventArgs('\r') });
        Assert.False(saved.IsDisposed);
    }

    [Fact]
    public void AuthorisationListRefusesEveryAccount()
    {
        WriteSettings("13800000001", "13800000002");
        this.Platform();
        string log = Log(this.Start());
        // Splitting by the refusal message gives one more piece than it has occurrences, so this
        // checks for one refusal per account.
        Assert.Equal(2, log.Split(new[] { "对不起，该用户未得到授权使用本软件！" }, StringSplitOptions.None).Length - 1);
        Assert.DoesNotContain("用户通过授权认证！", log);
    }

    [Fact]
    public void AuthorisationNetworkErrorIsRetriedLater()
    {
        // There is no Platform() here, so the authorisation request hits the unbound proxy port.
        WriteSettings("13800000001");
        string log = Log(this.Start());
        Assert.Contains("授权认证网络错误！", log);
        Assert.Contains("30s后再次尝试登陆...", log);
    }

    [Fact]
    public void FreshAccountLogsInAndSignsInThenIsSignedAlready()
    {
        this.Platform("13800000001:secret1");
        MainForm form = this.SignIn("13800000001", "secret1", "签到成功！");
        Assert.Contains("登录成功！", Log(form));
        Assert.Contains("进入签到模块成功！", Log(form));
        WaitFor(() => this.Recorded("signed in: 13800000001 " + DateTime.Today.ToString("yyyy-MM-dd")));

        this.SignIn("13800000001", "secret1", "今日已签到！");
    }

    [Fact]
    public void RestDayNeedsNoSignIn()
    {
        this.Platform("--rest-day", DateTime.Today.ToString("yyyy-MM-dd"), "13800000001:secret1");
        this.SignIn("13800000001", "secret1", "今日不需要签到！");
    }

    [Fact]
    public void ScheduleMenuAddsADailyTask()
    {
        // Puts stubs/bin first on PATH so the scheduling command is found there; tasks.txt in that
        // folder is read back.
        Environment.SetEnvironmentVariable("PATH", StubsBin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        string tasks = Path.Combine(StubsBin, "tasks.txt");
        File.Delete(tasks);
        Click(this.Start(), "scheduleMenuItem");
        WaitFor(() => File.Exists(tasks));
        Assert.Equal("brarivik|" + Folder + "\\TorraVia.exe|daily|08:20:00", File.ReadAllText(tasks).Trim());
    }

    [Fact]
    public void RegistryImportSaysWhenTheFileCannotBeImported()
    {
        MainForm form = this.Start();
        Assert.True(File.Exists(Path.Combine(Folder, "BRARIVIK_WebBrowser.reg")));
        string message = null;
        // The message box is modal, so Click blocks; this UI-thread timer keeps ticking inside the
        // dialog's loop, reads its text and closes it.
        using (System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 100 })
        {
            dismiss.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(open => !(open is MainForm)).ToList())
                {
                    // msgbox_text is a private field of Mono's message box form, so this depends
                    // on Mono's internals.
                    message = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    dialog.Close();
                }
            };
            dismiss.Start();
            Click(form, "regMenuItem");
        }
        Assert.Equal("导入失败，注册表文件丢失！", message);
    }

    [Fact]
    public void PointingAtAMenuItemExplainsIt()
    {
        MainForm form = this.Start();
        ToolStripItem item = Find<MenuStrip>(form, "menuStrip").Items["userMenuItem"];
        ToolStripItem status = Find<StatusStrip>(form, "statusStrip").Items[0];
        typeof(ToolStripItem).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
        Assert.Equal("设置用户用于登录平台的用户和密码。", status.Text);
        typeof(ToolStripItem).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
        Assert.Equal("欢迎使用本软件。Meldavan Studio ©2016-" + DateTime.Now.Year, status.Text);
    }

    private MainForm Start()
    {
        MainForm form = new MainForm();
        MainForm.exePath = Folder;
        this.forms.Add(form);
        form.Show();
        return form;
    }

    // Adds the account through the account box, then opens the platform's login page as the program does for an authorised account.
    private MainForm SignIn(string user, string password, string expected)
    {
        MainForm form = this.Start();
        AddAccount(form, user, password);
        // The authorisation list refuses every account, so the test opens the login page itself.
        Find<WebBrowser>(form, "webBrowser").Navigate("http://kpi-platform.example/Account/Login");
        WaitFor(() => Log(form).Contains(expected));
        return form;
    }

    // Starts the KPI platform stand-in on a free port and makes it the HTTP proxy.
    private void Platform(params string[] args)
    {
        int port = FreePort();
        Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, "KpiPlatform.exe") + "\" " + port + " " + string.Join(" ", args))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        this.servers.Add(server);
        // Output arrives on another thread, hence the lock; Data is null once the stream ends.
        server.OutputDataReceived += (sender, e) => { lock (this.recorded) this.recorded.Add(e.Data); };
        server.BeginOutputReadLine();
        WaitFor(() => this.Recorded("KPI platform stand-in listening on 127.0.0.1:" + port));
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
    }

    private bool Recorded(string line)
    {
        lock (this.recorded)
            return this.recorded.Contains(line);
    }

    /// <summary>
    /// For ("13800000001") the text is "count:1\r\nuser0:13800000001\r\npassword0:secret0\r\n",
    /// stored as Base64.
    /// </summary>
    private static void WriteSettings(params string[] users)
    {
        string text = "count:" + users.Length + "\r\n";
        for (int i = 0; i < users.Length; i++)
            text += "user" + i + ":" + users[i] + "\r\npassword" + i + ":secret" + i + "\r\n";
        File.WriteAllText(ConfigPath, Convert.ToBase64String(Encoding.UTF8.GetBytes(text)));
    }

    private static void AddAccount(MainForm form, string user, string password)
    {
        ComboBox list = Find<ComboBox>(form, "userChooseComboBox");
        list.SelectedIndex = list.Items.Count - 1;
        Find<TextBox>(form, "userTextBox").Text = user;
        Find<TextBox>(form, "passwordTextBox").Text = password;
        Find<Button>(form, "addUserButton").PerformClick();
    }

    private static void Click(MainForm form, string menuItem)
    {
        ((ToolStripMenuItem)Find<MenuStrip>(form, "menuStrip").Items[menuItem]).PerformClick();
    }

    private static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    private static string Log(MainForm form)
    {
        return Find<RichTextBox>(form, "checkStatusTextBox").Text;
    }

    private static void WaitFor(Func<bool> condition)
    {
        DateTime deadline = DateTime.Now.AddSeconds(30);
        while (!condition() && DateTime.Now < deadline)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(condition());
    }

    private static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
