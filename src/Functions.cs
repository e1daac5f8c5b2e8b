using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace TorraVia
{
    public class Functions
    {
        public static string getNowDateTime()
        {
            // Both parts use the current culture's formats, so the text differs between machines.
            DateTime now = DateTime.Now;
            return now.ToShortDateString() + " " + now.ToLongTimeString();
        }
        public static string readConfig()
        {
            try
            {
                //加载配置
                StreamReader sR = new StreamReader(MainForm.exePath + "\\" + "BRARIVIK_Config.ini", Encoding.UTF8);
                try
                {
                    return sR.ReadToEnd();
                }
                finally
                {
                    sR.Close();
                }
            }
            catch
            {
                // On any read failure this returns the literal text "null", not a null reference,
                // so callers must compare against that string.
                return "null";
            }
        }
        public static void writeConfig(string contents)
        {
            // FileMode.Create truncates an existing file, so the whole settings text must be
            // passed in every time.
            FileStream fs = new FileStream(MainForm.exePath + "\\" + "BRARIVIK_Config.ini", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            try
            {
                sw.Write(contents);
                sw.Flush();
            }
            finally
            {
                sw.Close();
                fs.Close();
            }
        }
        public static void addTaskSchedule()
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";          // 命令  
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.RedirectStandardInput = false;
            p.StartInfo.RedirectStandardOutput = false;
            p.StartInfo.CreateNoWindow = false;
            // /k keeps the console open after schtasks runs. The task fires daily at 08:20.
            p.StartInfo.Arguments = "/k schtasks /create /tn \"brarivik\" /tr \"" + MainForm.exePath + "\\TorraVia.exe\" /sc daily /st 08:20:00";//设置命令行参数  
            p.Start();
        }
        public static string getContentFromConfig(string strConfig, string strBeginTag, string strEndTag)
        {
            try
            {
                int iBegin = strConfig.IndexOf(strBeginTag) + strBeginTag.Length;
                int iEnd = strConfig.IndexOf(strEndTag, iBegin);

                // IndexOf returns -1 when the begin tag is absent, so iBegin becomes Length - 1
                // and fails this test. An end tag found at iBegin yields an empty string.
                if (iBegin >= strBeginTag.Length && iEnd >= iBegin)
                {
                    return strConfig.Substring(iBegin, iEnd - iBegin);
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
