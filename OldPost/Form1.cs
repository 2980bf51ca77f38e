/*
 * Builds a screen of offers from XML downloaded at startup and turns the user's button choice into
 * a process exit code. The constructor quits at once without internet, sets button texts and the
 * window title, then calls LoadUI. LoadUI reads the XML's property nodes into control settings and
 * its offer nodes into Offer controls in two columns, and ends the process if parsing fails. Next
 * asks every offer to create its shortcut and exits with 0, while Cancel or closing the window
 * gives 2. If a test loader DLL sits beside the executable, Form_Load connects its form to
 * DebugForm_LoadXML so the XML can be reloaded from another URL.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using _3PCmn;
using Common;
using OldPost.Properties;

namespace OldPost
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stays false unless the test loader calls DebugForm_LoadXML. When true, parse errors show
        /// a message box instead of ending the process.
        /// </summary>
        bool IsTestMode = false;

        public Form1()
        {
            // Without a connection the form is never built and the process exits with code 0.
            if (!Tools.IsInternetConnected())
            {
                Environment.Exit(0);
                return;
            }

            InitializeComponent();
            // Must follow InitializeComponent, since the buttons are only created there and
            // resource texts replace the designer's text.
            btnBack.Text = Tools.GetResourceString("btnBack");
            btnCancel.Text = Tools.GetResourceString("btnCancel");
            btnNext.Text = Tools.GetResourceString("btnNext");
            btnHelp.Text = Tools.GetResourceString("btnHelp");

            this.Icon = Resources.AppIcon;
            string title = Tools.GetInstallInfo("Title");
            // The install title is used only when it is non-empty and does not contain "unknown"
            // in any letter case.
            if (!String.IsNullOrEmpty(title) && !title.ToLower().Contains("unknown"))
                this.Text = title;

            LoadUI(null);
        }

        /// <summary>
        /// A null or empty url falls back to the URL property, which is what the constructor uses.
        /// </summary>
        private void LoadUI(string url)
        {
            try
            {
                XmlDocument doc;
                if (!String.IsNullOrEmpty(url))
                    doc = Tools.DownloadXml(url);
                else
                    doc = Tools.DownloadXml(URL);

                // The root element must be named OldPost. If it is absent, node is null and the
                // loop throws into the outer catch.
                XmlNode node = doc["OldPost"];
                // Offers are numbered separately in each column, starting at 1. For example, left,
                // right, left gives the left offers 1 and 2 and the right offer 1.
                int positionLeft = 1;
                int positionRight = 1;
                foreach (XmlNode node1 in node.ChildNodes)
                {
                    if (node1.Name.ToLower() == "property")
                    {
                        // Each property node sets one property on a named control. A missing
                        // attribute throws into the outer catch, not the per-offer one.
                        Tools.SetControlProperty(this, node1.Attributes["ControlName"].Value, node1.Attributes["PropertyName"].Value, node1.Attributes["PropertyValue"].Value);
                    }
                    else if (node1.Name.ToLower() == "offer")
                    {
                        try
                        {
                            Offer offerControl = new Offer();
                            // The width is taken from the left container even for offers placed in
                            // the right column.
                            offerControl.Width = AddContainerLeft.Width - 10;

                            // Image, Title, Description, Button URL and Text, and ShortcutName are
                            // required. If any is missing, the per-offer catch below is reached.
                            offerControl.Logo = Tools.DownloadImage(node1["Image"].InnerText);
                            offerControl.Margin = new Padding(0, 0, 0, 10);
                            offerControl.Title = node1["Title"].InnerText;
                            offerControl.Description = node1["Description"].InnerText;
                            offerControl.URL = node1["Button"].Attributes["URL"].Value;
                            offerControl.ButtonText = node1["Button"].Attributes["Text"].Value;
                            offerControl.ShortcutName = node1["ShortcutName"].InnerText;

                            try { offerControl.ButtonImage = Tools.DownloadImage(node1["Button"].Attributes["Image"].Value); }
                            catch { }

                            try { offerControl.CreateShortcutCheckboxText = node1["Checkbox"].Attributes["Text"].Value; }
                            catch { }

                            // Convert.ToBoolean accepts only "true" or "false" in any case. Any
                            // other value throws and leaves the Offer's default.
                            try { offerControl.IsCreateShortcutChecked = Convert.ToBoolean(node1["Checkbox"].Attributes["Checked"].Value); }
                            catch { }

                            // A missing IconURL element makes node1["IconURL"] null, so the
                            // checkbox is cleared and unchecked, even if Checkbox attributes were
                            // set above.
                            try { offerControl.IconURL = node1["IconURL"].InnerText; }
                            catch
                            {
                                offerControl.IsCreateShortcutChecked = false;
                                offerControl.CreateShortcutCheckboxText = String.Empty;
                            }

                            try
                            {
                                // In a 64-bit process, IconURL64 replaces IconURL when present. It
                                // does not undo the checkbox clearing done when IconURL was
                                // missing.
                                if (IntPtr.Size == 8)
                                    offerControl.IconURL = node1["IconURL64"].InnerText;
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (IntPtr.Size == 8)
                                    offerControl.URL = node1["Button"].Attributes["URL64"].Value;
                            }
                            catch
                            {
                            }

                            // Appends this program's own query string, from "?" onward, plus the
                            // offer id. If OfferId is missing, the throw happens before the
                            // assignment, so the URL keeps its earlier value.
                            try { offerControl.URL = offerControl.URL + URL.Substring(URL.IndexOf("?")) + "&offerid=" + node1["Button"].Attributes["OfferId"].Value; }
                            catch
                            {
                            }

                            try { offerControl.Padding = Convert.ToInt32(node1.Attributes["Padding"].Value); }
                            catch
                            {
                            }

                            string column = string.Empty;
                            try { column = node1.Attributes["Column"].Value; }
                            catch { }

                            // A missing Column attribute leaves column empty, which places the
                            // offer on the left. "right" matches in any letter case.
                            if (column.ToLower() == "right")
                            {
                                offerControl.Number = positionRight++;
                                AddContainerRight.Controls.Add(offerControl);
                            }
                            else
                            {
                                offerControl.Number = positionLeft++;
                                AddContainerLeft.Controls.Add(offerControl);
                            }

                        }
                        catch
                        {
                            // In test mode the failing offer is skipped and parsing continues.
                            // Otherwise the process exits with 0 and no partial screen is shown.
                            if (IsTestMode)
                                MessageBox.Show("XML Parse error.");
                            else
                                Environment.Exit(0);                            
                        }
                    }
                }

                // With no right-hand offers the right column is hidden and the left one is shifted
                // 50 pixels inward. For a form 800 wide, each offer gets a maximum width of 560.
                if (AddContainerRight.Controls.Count == 0)
                {
                    Separator.Visible = false;
                    AddContainerRight.Visible = false;
                    lblDescriptionRight.Visible = false;
                    lblDescriptionTitleRight.Visible = false;

                    AddContainerLeft.Margin = new Padding(50, 0, 0, 0);
                    lblDescriptionTitleLeft.Margin = new Padding(50, 0, 0, 0);
                    lblDescriptionLeft.Margin = new Padding(50, 0, 0, 0);
                    
                    // The cast is valid because only Offer controls are ever added to these
                    // containers.
                    foreach (Offer control in AddContainerLeft.Controls)
                        control.MaximumWidth = this.Width - 240;
                }
                else
                {
                    // A height of 0 leaves the height unlimited, so the label wraps at 380 pixels.
                    // With a form 800 wide, left offers get 370 and right offers get 360.
                    lblDescriptionLeft.MaximumSize = new System.Drawing.Size(380, 0);

                    foreach (Offer control in AddContainerLeft.Controls)
                        control.MaximumWidth = this.Width / 2 - 30;

                    foreach (Offer control in AddContainerRight.Controls)
                        control.MaximumWidth = this.Width / 2 - 40;
                }
            }
            catch
            {
                if (IsTestMode)
                    MessageBox.Show("XML Parse error.");
                else
                    Environment.Exit(0);  
            }

        }

        string URL
        {
            get
            {
                // IntPtr.Size is 8 only in a 64-bit process.
                string bitness = (IntPtr.Size == 8) ? "64" : "32";
                // Any exception while building this string, such as a failing install-info lookup,
                // is caught by LoadUI's outer catch.
                return "https://updates.example/3rdparty/3p.php?app=3rdoldpost" +
                    "&product=" + Tools.GetInstallInfo("ProductID").ToUpper() +
                    "&version=" + Tools.GetInstallInfo("Version") +
                    "&bitness=" + bitness +
                    "&oem=" + Tools.GetInstallInfo("OEM").ToLower() +
                    "&ln=" + Tools.GetInstallInfo("Language").ToLower() +
                    "&vid=" + Tools.GetInstallInfo("VendorID").ToLower();
            }
        }


        /// <summary>
        /// Bound by reflection in Form_Load under this exact name, so renaming it breaks the test
        /// loader hookup.
        /// </summary>
        void DebugForm_LoadXML(string URL)
        {
            IsTestMode = true;
            // The containers are cleared so a reload does not stack on earlier offers. Numbering
            // restarts at 1 because LoadUI's counters are local.
            AddContainerLeft.Controls.Clear();
            AddContainerRight.Controls.Clear();
            picFTA.BackgroundImage = null;

            lblDescriptionLeft.Text = "lblDescriptionLeft";
            lblDescriptionRight.Text = "lblDescriptionRight";
            lblDescriptionTitleLeft.Text = "lblDescriptionTitleLeft";
            lblDescriptionTitleRight.Text = "lblDescriptionTitleRight";

            LoadUI(URL);
        }

        private void button_MouseEnter(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Images are chosen by control name. Help and Cancel fall to the default narrow
            // images. No handler restores the normal image after a press, so the pressed image
            // stays until the mouse leaves.
            switch (button.Name)
            {
                case "btnBack":
                    button.BackgroundImage = Resources.back_over;
                    break;

                case "btnNext":
                    button.BackgroundImage = Resources.next_over;
                    break;

                default:
                    button.BackgroundImage = Resources.short_narrow_over;
                    break;
            }
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            switch (button.Name)
            {
                case "btnBack":
                    button.BackgroundImage = Resources.back_normal;
                    break;

                case "btnNext":
                    button.BackgroundImage = Resources.next_normal;
                    break;

                default:
                    button.BackgroundImage = Resources.short_narrow_normal;
                    break;
            }
        }

        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            switch (button.Name)
            {
                case "btnBack":
                    button.BackgroundImage = Resources.back_down;
                    break;

                case "btnNext":
                    button.BackgroundImage = Resources.next_down;
                    break;

                default:
                    button.BackgroundImage = Resources.short_narrow_down;
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Exit code 2 marks cancellation, matching the code set in OnFormClosed.
            Environment.Exit(2);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is looked up one folder above the executable's folder. For
                // example, an exe in C:\A\B searches C:\A. Any failure, including a missing file,
                // is ignored.
                DirectoryInfo dirInfo = Directory.GetParent(Path.GetDirectoryName(Application.ExecutablePath));
                string path = dirInfo.FullName + @"\PCmover.chm";
                Tools.LaunchURL(path);
            }
            catch { }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Each offer gets its own try so that one failing shortcut does not stop the rest.
            // Both columns are processed before the process exits with 0.
            foreach (Control control in AddContainerLeft.Controls)
            {
                try { ((Offer)control).CreateShortcut(); }
                catch { }
            }
            foreach (Control control in AddContainerRight.Controls)
            {
                try { ((Offer)control).CreateShortcut(); }
                catch { }
            }

            Environment.Exit(0);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Size screenSize = Screen.PrimaryScreen.WorkingArea.Size;
            // When the working area is shorter than the form, the form is shrunk to fit and made
            // scrollable.
            if (screenSize.Height < this.Height)
            {
                this.MinimumSize = new Size(this.MinimumSize.Width, Screen.PrimaryScreen.WorkingArea.Size.Height);
                this.Height = Screen.PrimaryScreen.WorkingArea.Size.Height;
                this.AutoScroll = true;
            }

            Rectangle rect;
            try
            {
                rect = WinPos.WindowSize("PCmover", "PCmover");
                // The rectangle from WinPos.WindowSize is adopted only if it lies past the
                // top-left edge and is larger than 500 by 500. Any exception keeps the current
                // placement.
                if (rect.X > 0 && rect.Y > 0 && rect.Width > 500 && rect.Height > 500)
                {
                    this.Location = new Point(rect.X, rect.Y);
                    this.Size = new Size(rect.Width, rect.Height);
                }
            }
            catch
            {
            }

            #region Test Loader

            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\3PTestLoader.dll"))
            {
                try
                {
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\3PTestLoader.dll");
                    Type type = assembly.GetType("_3PTestLoader.XMLLoader");
                    Form DebugForm = Activator.CreateInstance(type) as Form;
                    DebugForm.GetType().GetProperty("App").SetValue(DebugForm, "3rdoldpost", null);

                    // The first event on the loader type is assumed to be the one that passes a
                    // URL. If its delegate signature does not match DebugForm_LoadXML,
                    // CreateDelegate throws and the error message box is shown.
                    System.Reflection.EventInfo EventLoadXML = type.GetEvents()[0];
                    Type tDelegate = EventLoadXML.EventHandlerType;

                    System.Reflection.MethodInfo miHandler = typeof(Form1).GetMethod("DebugForm_LoadXML",
                        System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Instance);
                    Delegate d = Delegate.CreateDelegate(tDelegate, this, miHandler);
                    
                    System.Reflection.MethodInfo addHandler = EventLoadXML.GetAddMethod();
                    object[] addHandlerArgs = { d };
                    addHandler.Invoke(DebugForm, addHandlerArgs);
                    DebugForm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Eror loading test app - " + ex.Message);
                }
            }

            #endregion
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Closing the window any other way leaves an exit code of 2, the same as Cancel.
            Environment.ExitCode = 2;
            base.OnFormClosed(e);
        }
    }
}
