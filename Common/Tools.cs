using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace Common
{
    public static class Tools
    {
        static ResourceManager strings = new ResourceManager("Common.Strings", typeof(Tools).Assembly);

        public static bool IsInternetConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Shared wizard button labels (btnBack, btnNext, btnCancel, btnHelp).
        /// </summary>
        public static string GetResourceString(string name)
        {
            return strings.GetString(name);
        }

        /// <summary>
        /// One value of the installer's record, InstallInfo.xml beside the program;
        /// "Unknown" when the file or the value is missing.
        /// </summary>
        public static string GetInstallInfo(string name)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstallInfo.xml"));
                return doc.DocumentElement[name].InnerText;
            }
            catch
            {
                return "Unknown";
            }
        }

        public static XmlDocument DownloadXml(string url)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(url);
            return doc;
        }

        public static Image DownloadImage(string url)
        {
            using (WebClient client = new WebClient())
                return Image.FromStream(new MemoryStream(client.DownloadData(url)));
        }

        /// <summary>
        /// Sets a property of the named control under screen from its text form; an Image
        /// property takes the URL of the picture.
        /// </summary>
        public static void SetControlProperty(Control screen, string controlName, string propertyName, string value)
        {
            Control control = screen.Controls.Find(controlName, true)[0];
            PropertyDescriptor property = TypeDescriptor.GetProperties(control)[propertyName];
            if (property.PropertyType == typeof(Image))
                property.SetValue(control, DownloadImage(value));
            else
                property.SetValue(control, property.Converter.ConvertFromInvariantString(value));
        }

        /// <summary>
        /// Opens a URL or file with the desktop's handler.
        /// </summary>
        public static void LaunchURL(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + url + "\"");
            else
                Process.Start(url);
        }
    }
}
