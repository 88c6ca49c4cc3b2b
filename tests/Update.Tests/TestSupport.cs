/*
 * Lets the window tests drive the update and maintenance dialogs without a user. Host gives each
 * test a new temporary data directory for PropertyService and stores a version record through
 * GeneralUpdate. Ui runs a command that shows windows while a WinForms timer performs scripted
 * steps against the open forms, recording message box texts on the way. HttpServer and FtpServer
 * give loopback endpoints for downloads and uploads, with ports from Servers.FreePort. Test
 * parallelization is off because Ui keeps a static Messages list and reads Application.OpenForms,
 * and PropertyService is initialized through static calls; Host.Start must run before SaveVersion
 * or any command.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Update;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Update.Tests
{
    /// <summary>
    /// The host's part: a new data directory for each test.
    /// </summary>
    internal static class Host
    {
        public static string Start(string dataDirectoryName)
        {
            // The GUID segment keeps each call's directory apart from earlier tests and runs, so
            // no settings or versions carry over; dataDirectoryName is only the last path part.
            string dataDirectory = Path.Combine(Path.GetTempPath(), "UpdateTests", Guid.NewGuid().ToString("N"), dataDirectoryName);
            Directory.CreateDirectory(dataDirectory);
            // The new directory is passed for both arguments, and the path is returned so a test
            // can reinitialize the service on it later.
            PropertyService.InitializeService(dataDirectory, dataDirectory);
            return dataDirectory;
        }

        /// <summary>
        /// Stores one version record for the current client type; the assertion requires
        /// SetVersionInfo to return an empty string, so any error text fails the test at once.
        /// </summary>
        public static void SaveVersion(string version, string link, ForceUpdateType force, string description, int size)
        {
            VersionInfo vi = new VersionInfo();
            vi.ClientType = GeneralUpdate.GetClientType();
            vi.Version = version;
            vi.DownloadLink = link;
            vi.ForceUpdateType = force;
            vi.UpdateDescription = description;
            vi.Size = size;
            Assert.Equal(string.Empty, GeneralUpdate.SetVersionInfo(vi));
        }
    }

    /// <summary>
    /// Works the open windows from a timer while a command shows them.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Message box texts gathered by Answer in the order the boxes were answered; Drive clears
        /// it at the start of each run.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs the command; each step is tried on every tick until it returns true.
        /// </summary>
        public static void Drive(Action run, params Func<bool>[] steps)
        {
            // Index of the step still waiting to succeed; steps run strictly in order.
            int next = 0;
            bool timedOut = false;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            Messages.Clear();
            // A Forms timer raises Tick on the thread that created it, so the steps can touch
            // controls directly while run() waits inside the windows it shows.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    if (DateTime.Now > deadline)
                    {
                        // On timeout every open form gets DialogResult Cancel, newest first, so
                        // the command's windows close and run() can return; the flag then fails
                        // the assertion below.
                        timedOut = true;
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                    else if (next < steps.Length && Application.OpenForms.Cast<Form>().Any(f => f.Visible) && steps[next]())
                    {
                        // A step is tried only while some open form is visible, so no step runs
                        // before a window appears; a step returning false is retried on the next
                        // tick.
                        next++;
                    }
                };
                timer.Start();
                run();
            }
            // Names the step that was pending at timeout; the count check also fails a run whose
            // windows closed before every step succeeded.
            Assert.False(timedOut, "timed out at step " + next);
            Assert.Equal(steps.Length, next);
        }

        public static MainForm Window
        {
            // Null when no MainForm is open, in which case Get throws.
            get { return Application.OpenForms.OfType<MainForm>().FirstOrDefault(); }
        }

        public static T Get<T>(string name) where T : Control
        {
            // Searches nested controls by Name and takes the first match; an unknown name throws.
            return (T)Window.Controls.Find(name, true)[0];
        }

        public static string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public static bool SetText(string name, string text)
        {
            Get<Control>(name).Text = text;
            // Returns true so it can be chained with && inside a step.
            return true;
        }

        public static bool Click(string name)
        {
            Button button = Get<Button>(name);
            // BeginInvoke queues the click instead of running it inside the tick, so a click that
            // opens a modal box does not block the step from returning.
            button.BeginInvoke((Action)button.PerformClick);
            return true;
        }

        /// <summary>
        /// Answers the open message box with the button of that text and keeps its message.
        /// </summary>
        public static bool Answer(string buttonText)
        {
            // Returns false until a message box is open, which makes Drive retry the step on later
            // ticks.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null)
            {
                return false;
            }
            // The message text is read by reflection from the box's non-public field msgbox_text.
            Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            Button button = box.Controls.OfType<Button>().First(b => b.Text == buttonText);
            box.BeginInvoke((Action)button.PerformClick);
            return true;
        }
    }

    /// <summary>
    /// A local HTTP server that answers every request with the same content.
    /// </summary>
    internal sealed class HttpServer : IDisposable
    {
        private readonly HttpListener m_Listener = new HttpListener();

        public HttpServer(byte[] content)
        {
            Url = "http://127.0.0.1:" + Servers.FreePort() + "/";
            m_Listener.Prefixes.Add(Url);
            m_Listener.Start();
            // A background thread does not keep the test process alive; once the listener is
            // closed, GetContext throws and the catch ends the loop.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // The request path is ignored, so any file name in a download link returns
                        // the same bytes.
                        HttpListenerResponse response = m_Listener.GetContext().Response;
                        response.ContentLength64 = content.Length;
                        response.OutputStream.Write(content, 0, content.Length);
                        response.Close();
                    }
                }
                catch (Exception)
                {
                    // stopped
                }
            }) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            m_Listener.Close();
        }
    }

    /// <summary>
    /// A local FTP server (pyftpdlib) with the user Anonymous that FtpUpdate logs in as.
    /// </summary>
    internal sealed class FtpServer : IDisposable
    {
        private readonly Process m_Process;

        public FtpServer(string directory)
        {
            int port = Servers.FreePort();
            Url = "ftp://127.0.0.1:" + port + "/";
            // Runs pyftpdlib on loopback with write access (-w), rooted at directory, with the
            // Anonymous user and password.
            m_Process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d \"" + directory + "\" -u Anonymous -P Anonymous@Anonymous.com")
                { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected and read asynchronously with an empty handler so the
            // server's log output is drained.
            m_Process.ErrorDataReceived += delegate { };
            m_Process.BeginErrorReadLine();
            // Tries a TCP connect up to 100 times, 100 ms apart, until the server accepts; after
            // that the constructor returns regardless.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            m_Process.Kill();
        }
    }

    internal static class Servers
    {
        public static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port; the listener is stopped so the
            // caller can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
