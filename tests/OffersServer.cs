using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs stubs/offers_server.py on a copy of stubs/offers/ that a test may rewrite, makes it
    /// this process's proxy and lays the installer's record beside the programs.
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
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
        }

        static string FindRoot(string dir)
        {
            while (!File.Exists(Path.Combine(dir, "Offers.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public void Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(Folder, name), text);
        }

        /// <summary>
        /// Starts OldPost.exe under mono, as a user starts it, with this server as its proxy.
        /// </summary>
        public Process StartOldPost()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "OldPost.exe") + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + Port;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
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
