/*
 * Reads installation details to build a query URL, and fills an installer screen from an XML UI
 * node. The node's Title attribute goes to the lblTitle label. Children named property set a named
 * control property. Children named offer or imageoffer become offer controls, appended in document
 * order to the AddContainer flow panel. Each offer's button link gets URL's query string and its
 * own offer id appended.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Common;

namespace JalnoVia
{
    class Init
    {
        public static string URL
        {
            get
            {
                // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so this reports the
                // running process's bitness.
                string bitness = IntPtr.Size == 8 ? "64" : "32";

                // ProductID is upper-cased while OEM, Language and VendorID are lower-cased. Every
                // read of URL rebuilds the string from the install info.
                return "https://offers.example/3rdparty/3p.php?app=jalnovia" +
                            "&product=" + Common.Tools.GetInstallInfo("ProductID").ToUpper() +
                            "&version=" + Common.Tools.GetInstallInfo("Version") +
                            "&bitness=" + bitness +
                            "&oem=" + Common.Tools.GetInstallInfo("OEM").ToLower() +
                            "&ln=" + Common.Tools.GetInstallInfo("Language").ToLower() + 
                            "&vid=" + Common.Tools.GetInstallInfo("VendorID").ToLower();
            }
        }

        public static void InitializeUI(System.Xml.XmlNode UINode, Control screen)
        {
            // Find searches nested controls too. A missing lblTitle or Title attribute throws
            // here, before any child node is handled.
            Label lbltitle = (Label)(screen.Controls.Find("lblTitle", true)[0]);
            lbltitle.Text = UINode.Attributes["Title"].Value;

            foreach (System.Xml.XmlNode node in UINode.ChildNodes)
            {
                // Node names are compared case-insensitively, and children with any other name are
                // ignored.
                if (node.Name.ToLower() == "property")
                {
                    Common.Tools.SetControlProperty(screen, node.Attributes["ControlName"].Value, node.Attributes["PropertyName"].Value, node.Attributes["PropertyValue"].Value);
                }
                else if (node.Name.ToLower() == "offer")
                {
                    // If a required part is missing (Title, Description, Button URL or Text,
                    // Image), the exception abandons this offer without adding it, and later nodes
                    // are still processed.
                    try
                    {
                        Offer o = new Offer();
                        o.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
                        o.Title = node["Title"].InnerText;
                        o.Description = node["Description"].InnerText;
                        o.URL = node["Button"].Attributes["URL"].Value;
                        o.ButtonText = node["Button"].Attributes["Text"].Value;
                        // The logo is fetched from the address in the Image element before the
                        // control is added.
                        o.Logo = Common.Tools.DownloadImage(node["Image"].InnerText);
                        try
                        {
                            // Width is optional. A missing or non-numeric element leaves the
                            // control's default width.
                            o.Width = Convert.ToInt32(node["Width"].InnerText);
                        }
                        catch { }
                        try
                        {
                            // In a 64-bit process the URL64 attribute replaces URL. If URL64 is
                            // absent, the exception is swallowed and the plain URL stays.
                            if (IntPtr.Size == 8)
                            {
                                o.URL = node["Button"].Attributes["URL64"].Value;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            o.URL = o.URL + URL.Substring(URL.IndexOf("?")) + "&offerid=" + node["Button"].Attributes["OfferId"].Value;
                        }
                        catch { }

                        // The panel is looked up for each offer. If AddContainer is missing, the
                        // outer catch drops the offer.
                        FlowLayoutPanel container = (FlowLayoutPanel)(screen.Controls.Find("AddContainer", true)[0]);
                        container.Controls.Add(o);
                    }
                    catch (Exception) { }
                }
                else if (node.Name.ToLower() == "imageoffer")
                {
                    // As with text offers, any failure while building an image offer drops that
                    // offer silently and moves on to the next node.
                    try
                    {
                        // Image offers take no Title. Otherwise the steps match the text offer.
                        ImageOffer io = new ImageOffer();
                        io.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
                        io.URL = node["Button"].Attributes["URL"].Value;
                        io.ButtonText = node["Button"].Attributes["Text"].Value;
                        io.Logo = Common.Tools.DownloadImage(node["Image"].InnerText);
                        try
                        {
                            // Unlike text offers, Description is optional here and falls back to
                            // an empty string.
                            io.Description = node["Description"].InnerText;
                        }
                        catch
                        {
                            io.Description = string.Empty;
                        }
                        try
                        {
                            io.Width = Convert.ToInt32(node["Width"].InnerText);
                        }
                        catch { }
                        try
                        {
                            if (IntPtr.Size == 8)
                            {
                                io.URL = node["Button"].Attributes["URL64"].Value;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            // This is the same query-string and offerid append as for text offers.
                            // It is applied after any 64-bit URL swap.
                            io.URL = io.URL + URL.Substring(URL.IndexOf("?")) + "&offerid=" + node["Button"].Attributes["OfferId"].Value;
                        }
                        catch { }

                        FlowLayoutPanel container = (FlowLayoutPanel)(screen.Controls.Find("AddContainer", true)[0]);
                        container.Controls.Add(io);
                    }
                    catch (Exception) { }
                }

            }
        }


    }
}
