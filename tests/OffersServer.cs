using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs stubs/offers_server.py on a copy of stubs/offers/ that a test may rewrite, makes it
    /// this process's proxy, has Mono trust its certificate and lays the installer's record
    /// beside the programs.
    /// </summary>
    public class OffersServer : IDisposable
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly int Port;
        readonly Process server;

        public OffersServer()
        {
            Directory.CreateDirectory(Folder);
            foreach (string file in Directory.GetFiles(Path.Combine(Root, "stubs", "offers")))
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            File.Copy(Path.Combine(Root, "stubs", "InstallInfo.xml"), Path.Combine(Bin, "InstallInfo.xml"), true);

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "offers_server.py") + "\" " + Port + " \"" + Folder + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Process.Start(new ProcessStartInfo("cert-sync", "--quiet --user \"" + Path.Combine(Root, "stubs", "offers_server.pem") + "\"") { UseShellExecute = false }).WaitForExit();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("OPENED_LOG", Path.Combine(Folder, "opened.txt"));
        }

        static string FindRoot(string dir)
        {
            while (!File.Exists(Path.Combine(dir, "Offers.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises one of the control's events through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public void Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(Folder, name), text);
        }

        /// <summary>
        /// What the opener stand-in has been asked to open since the last call, waiting a little for it.
        /// </summary>
        public string[] Opened()
        {
            string log = Path.Combine(Folder, "opened.txt");
            for (int i = 0; i < 50 && !File.Exists(log); i++)
                Thread.Sleep(100);
            if (!File.Exists(log))
                return new string[0];
            string[] opened = File.ReadAllLines(log);
            File.Delete(log);
            return opened;
        }

        /// <summary>
        /// Starts OldPost.exe under mono, as a user starts it, with this server as its proxy and
        /// home as the user's home folder (keeping this user's settings, where Mono keeps the
        /// certificates it trusts).
        /// </summary>
        public Process StartOldPost(string home = null)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "OldPost.exe") + "\"") { UseShellExecute = false };
            if (home != null)
            {
                info.EnvironmentVariables["HOME"] = home;
                info.EnvironmentVariables["XDG_CONFIG_HOME"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
            info.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + Port;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>
        /// Runs xdotool on the display, for 30 seconds at most, and returns what it printed.
        /// </summary>
        public static string Xdotool(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                if (!process.WaitForExit(30000))
                    process.Kill();
                return process.StandardOutput.ReadToEnd().Trim();
            }
        }

        /// <summary>
        /// Waits for the shown window with this title and returns its id.
        /// </summary>
        public static string Window(string title)
        {
            return Xdotool("search --sync --onlyvisible --name \"" + title + "\"").Split('\n')[0];
        }

        public static void Click(string window, int x, int y)
        {
            Xdotool("mousemove --window " + window + " " + x + " " + y + " click 1");
        }

        [StructLayout(LayoutKind.Sequential, Size = 192)]
        struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, message_type;
            public int format;
            public IntPtr data0, data1;
        }

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(string name);

        [DllImport("libX11.so.6")]
        static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);

        [DllImport("libX11.so.6")]
        static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent message);

        [DllImport("libX11.so.6")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Asks the window to close, as a window manager's close button does (WM_DELETE_WINDOW).
        /// </summary>
        public static void CloseWindow(string window)
        {
            IntPtr display = XOpenDisplay(null);
            XClientMessageEvent message = new XClientMessageEvent { type = 33, display = display, window = (IntPtr)long.Parse(window), format = 32 };
            message.message_type = XInternAtom(display, "WM_PROTOCOLS", false);
            message.data0 = XInternAtom(display, "WM_DELETE_WINDOW", false);
            XSendEvent(display, message.window, false, IntPtr.Zero, ref message);
            XCloseDisplay(display);
        }

        public void Dispose()
        {
            server.Kill();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("offers server")]
    public class OffersServerCollection : ICollectionFixture<OffersServer> { }
}
