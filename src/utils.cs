/*
 * Provides three static helpers, each returning a string boxed as an object. One clears the
 * read-only attribute on every file under a folder tree. One finds the game install folder by
 * checking registry values and then fixed folders, and records in PublicVariables.regExists which
 * registry source matched. One downloads a URL's body as text. The first two catch every
 * exception, show it in a message box and still return whatever string they had built so far; the
 * download helper lets exceptions reach its caller.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;

namespace SAPatch
{
    public class utils
    {

        /// <summary>
        /// Walks every file in path and its subfolders, clearing IsReadOnly wherever it is set.
        /// Returns the string "False" when no file was marked, otherwise one fixed message, the
        /// same whether one file or many were changed.
        /// </summary>
        public static object readonly_check(string path)
        {
            object result;
            string text = "False";
            try
            {
                // GetFiles collects the whole tree before the loop starts, so a missing folder or
                // an inaccessible subfolder throws here and no file is changed.
                string[] files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
                string[] array = files;
                for (int i = 0; i < array.Length; i = checked(i + 1))
                {
                    string path2 = array[i];
                    FileInfo fileInfo = new FileInfo(path2);
                    bool isReadOnly = fileInfo.IsReadOnly;
                    if (isReadOnly)
                    {
                        fileInfo.IsReadOnly = false;
                        text = "Marked files detected; removed marks";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded in the Visual Basic Err state, shown, then cleared;
                // files already unmarked stay unmarked, and the returned text reflects only those.
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                Interaction.MsgBox("Error while unmarking read-only files.\r\n" + ex2.ToString(), MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
            result = text;
            return result;
        }

        /// <summary>
        /// Returns the first existing folder in this order: the Steam uninstall entry, the same
        /// entry under Wow6432Node, the retail entry under Wow6432Node, the retail entry outside
        /// it, then four hard-coded folders under Program Files. When none exists it shows a
        /// message and returns an empty string.
        /// </summary>
        public static object FindGamePath()
        {
            object result;
            string text = "";
            try
            {
                // Registry.GetValue returns null when the key or value is absent, so all four
                // lookups are read up front and each is tested below.
                object value = RuntimeHelpers.GetObjectValue(My.MyProject.Computer.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Rockstar Games\\GTA San Andreas\\Installation", "ExePath", null));
                object value2 = RuntimeHelpers.GetObjectValue(My.MyProject.Computer.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Rockstar Games\\GTA San Andreas\\Installation", "ExePath", null));
                object value3 = RuntimeHelpers.GetObjectValue(My.MyProject.Computer.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\Steam App 12120", "InstallLocation", null));
                object value4 = RuntimeHelpers.GetObjectValue(My.MyProject.Computer.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\Steam App 12120", "InstallLocation", null));
                // Both operands are evaluated before AndObject runs, so Directory.Exists is called
                // even when the value is null; the flag is true only when the value is non-null
                // and names an existing folder.
                bool flag = Conversions.ToBoolean(Operators.AndObject(Operators.NotObject(Operators.CompareObjectEqual(value3, null, TextCompare: false)), Directory.Exists(Conversions.ToString(value3))));
                if (flag)
                {
                    text = Conversions.ToString(value3);
                    PublicVariables.regExists = "steam";
                }
                else
                {
                    bool flag2 = Conversions.ToBoolean(Operators.AndObject(Operators.NotObject(Operators.CompareObjectEqual(value4, null, TextCompare: false)), Directory.Exists(Conversions.ToString(value4))));
                    if (flag2)
                    {
                        text = Conversions.ToString(value4);
                        PublicVariables.regExists = "steamWOW";
                    }
                    else
                    {
                        bool flag3 = Conversions.ToBoolean(Operators.AndObject(Operators.NotObject(Operators.CompareObjectEqual(value2, null, TextCompare: false)), Directory.Exists(Conversions.ToString(value2))));
                        if (flag3)
                        {
                            text = Conversions.ToString(value2);
                            PublicVariables.regExists = "retailWOW";
                        }
                        else
                        {
                            bool flag4 = Conversions.ToBoolean(Operators.AndObject(Operators.NotObject(Operators.CompareObjectEqual(value, null, TextCompare: false)), Directory.Exists(Conversions.ToString(value))));
                            if (flag4)
                            {
                                text = Conversions.ToString(value);
                                PublicVariables.regExists = "retail32";
                            }
                            else
                            {
                                // The hard-coded fallbacks leave PublicVariables.regExists
                                // untouched, so it keeps whatever value it had before this call.
                                bool flag5 = Directory.Exists("C:\\Program Files (x86)\\Steam\\steamapps\\common\\Grand Theft Auto San Andreas");
                                if (flag5)
                                {
                                    text = "C:\\Program Files (x86)\\Steam\\steamapps\\common\\Grand Theft Auto San Andreas";
                                }
                                else
                                {
                                    bool flag6 = Directory.Exists("C:\\Program Files\\Steam\\steamapps\\common\\Grand Theft Auto San Andreas");
                                    if (flag6)
                                    {
                                        text = "C:\\Program Files\\Steam\\steamapps\\common\\Grand Theft Auto San Andreas";
                                    }
                                    else
                                    {
                                        bool flag7 = Directory.Exists("C:\\Program Files (x86)\\Rockstar Games\\GTA San Andreas");
                                        if (flag7)
                                        {
                                            text = "C:\\Program Files (x86)\\Rockstar Games\\GTA San Andreas";
                                        }
                                        else
                                        {
                                            bool flag8 = Directory.Exists("C:\\Program Files\\Rockstar Games\\GTA San Andreas");
                                            if (flag8)
                                            {
                                                text = "C:\\Program Files\\Rockstar Games\\GTA San Andreas";
                                            }
                                            else
                                            {
                                                Interaction.MsgBox("Could not detect your game path.", MsgBoxStyle.OkOnly, null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // TrimEnd strips every trailing slash or backslash, e.g. "D:\Games\GTA San
                // Andreas\" becomes "D:\Games\GTA San Andreas", so a found path never ends in a
                // separator.
                bool flag9 = text.EndsWith("\\") | text.EndsWith("/");
                if (flag9)
                {
                    text = text.TrimEnd('/', '\\');
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                Interaction.MsgBox("Error while trying to find game path.\r\n" + ex2.ToString(), MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
            result = text;
            return result;
        }

        /// <summary>
        /// Sends a GET and returns the response body decoded as UTF-8, or null when the status is
        /// not 200. Exceptions from the request are not caught here, including timeouts and the
        /// WebException that GetResponse throws for error statuses.
        /// </summary>
        public static object downloadToString(string url)
        {
            object result;
            string text = null;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            // Timeout is in milliseconds, so the request gives up after 10 seconds.
            httpWebRequest.Timeout = 10000;
            httpWebRequest.AllowAutoRedirect = true;
            httpWebRequest.ProtocolVersion = HttpVersion.Version11;
            httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:54.0) Gecko/20100101 Firefox/54.0";
            // This setting is process-wide and applies to later requests too, not only this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            Encoding encoding = Encoding.UTF8;
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            // The status enum is compared as a number with 200, so another success code such as
            // 204 also yields null.
            bool flag = (double)httpWebResponse.StatusCode == Conversions.ToDouble("200");
            if (flag)
            {
                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding))
                {
                    text = streamReader.ReadToEnd();
                }
            }
            result = text;
            return result;
        }
    }

}
