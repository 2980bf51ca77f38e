/*
 * Tests OldPost's offers window in two ways. In process, they build Form1 and raise its button
 * events to check the opened URLs, the help file, the image swaps and the sizing. Out of process,
 * they start OldPost.exe under mono, click its buttons with xdotool or close it through X11, and
 * check the exit code and the shortcut files written under a temporary home folder. Opened paths
 * are read back through the fixture's Opened log, which each read clears.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using OldPost;
using Xunit;

namespace Tests
{
    [Collection("offers server")]
    public class OfferActionsTests
    {
        readonly OffersServer server;

        public OfferActionsTests(OffersServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Builds a Form1 in this process only to read the button's bounds; for example, bounds
        /// (400, 500, 80, 30) give the centre (440, 515).
        /// </summary>
        static Point Center(string button)
        {
            Rectangle bounds = OffersServer.Find<Button>(new Form1(), button).Bounds;
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        /// <summary>
        /// Starts OldPost.exe, clicks the named button, or closes the window, and returns the exit code.
        /// </summary>
        int Run(string home, string button, Action<string> act = null)
        {
            // Center constructs a Form1 in this test process, and this is done before the program
            // starts.
            Point point = button == null ? Point.Empty : Center(button);
            using (Process process = server.StartOldPost(home))
            {
                // Waits until the program's window is shown; act can then work with other windows
                // before the button is clicked.
                string window = OffersServer.Window("Recommended software");
                if (act != null)
                    act(window);
                // A null button closes the window through the window manager's delete request
                // instead of a click.
                if (button == null)
                    OffersServer.CloseWindow(window);
                else
                    OffersServer.Click(window, point.X, point.Y);
                // The test fails if the program has not exited within 30 s; ExitCode can be read
                // only after exit.
                Assert.True(process.WaitForExit(30000));
                return process.ExitCode;
            }
        }

        [Fact]
        public void OfferButtonOpensItsUrl()
        {
            Form1 form = new Form1();
            // The first offer in the right column, whose button the test expects to open the
            // browser URL.
            Offer offer = (Offer)OffersServer.Find<FlowLayoutPanel>(form, "AddContainerRight").Controls[0];
            OffersServer.Raise(offer.Controls.OfType<Button>().Single(), "OnClick", EventArgs.Empty);

            Assert.Equal(new[] { "http://offers.example/get/browser" }, server.Opened());
        }

        [Fact]
        public void HelpOpensTheHelpFileAboveTheProgram()
        {
            Form1 form = new Form1();
            OffersServer.Raise(OffersServer.Find<Button>(form, "btnHelp"), "OnClick", EventArgs.Empty);

            // Two directory levels above the executable; for example, /a/b/c.exe gives /a, and the
            // test expects a backslash to follow it.
            string above = Path.GetDirectoryName(Path.GetDirectoryName(Application.ExecutablePath));
            string opened = server.Opened().Single();
            Assert.StartsWith(above + "\\", opened);
            Assert.EndsWith(".chm", opened);
        }

        [Fact]
        public void ButtonsSwapImagesOnHoverAndPress()
        {
            Form1 form = new Form1();
            foreach (string name in new[] { "btnNext", "btnHelp", "btnCancel" })
            {
                Button button = OffersServer.Find<Button>(form, name);
                OffersServer.Raise(button, "OnMouseEnter", EventArgs.Empty);
                // The red channel of pixel (1, 1) tells the three images apart: 0x60 on hover,
                // 0x20 when pressed and 0x40 after the mouse leaves.
                Assert.Equal(0x60, ((Bitmap)button.BackgroundImage).GetPixel(1, 1).R);
                OffersServer.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.Equal(0x20, ((Bitmap)button.BackgroundImage).GetPixel(1, 1).R);
                OffersServer.Raise(button, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(0x40, ((Bitmap)button.BackgroundImage).GetPixel(1, 1).R);
            }
        }

        [Fact]
        public void FormLoadKeepsThePlaceAndFitsTheScreen()
        {
            Form1 form = new Form1();
            // Manual placement keeps Show from moving the form, so the location assertion tests
            // the load code itself.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(7, 7);
            // Makes the form 200 px taller than the working area; loading is expected to trim it
            // to fit and turn on AutoScroll.
            form.Height = Screen.PrimaryScreen.WorkingArea.Height + 200;
            form.Show();
            form.Hide();

            Assert.Equal(new Point(7, 7), form.Location);
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Height, form.Height);
            Assert.True(form.AutoScroll);
        }

        [Fact]
        public void CancelAndClosingExitWith2()
        {
            // A null home keeps the user's real HOME, since no shortcut is checked here.
            Assert.Equal(2, Run(null, "btnCancel"));
            Assert.Equal(2, Run(null, null));
        }

        [Fact]
        public void NextCreatesShortcutsForTickedOffersAndExits()
        {
            string home = Path.Combine(server.Folder, "home-next");
            // Creates Desktop under the temporary home that StartOldPost passes as HOME, where the
            // shortcuts are expected to appear.
            Directory.CreateDirectory(Path.Combine(home, "Desktop"));

            Assert.Equal(0, Run(home, "btnNext"));
            string[] shortcuts = Directory.GetFiles(Path.Combine(home, "Desktop")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // The offers whose boxes are ticked by default, sorted by name so that the order of
            // creation does not matter.
            Assert.Equal(new[] { "Backup Helper.url", "Quick Browser.url" }, shortcuts);
            // The shortcut body carries the offer's IconURL, not its name.
            Assert.Contains("URL=http://offers.example/get/browser", File.ReadAllText(Path.Combine(home, "Desktop", "Quick Browser.url")));
        }

        [Fact]
        public void TestLoaderReloadsTheWindow()
        {
            string home = Path.Combine(server.Folder, "home-loader");
            Directory.CreateDirectory(Path.Combine(home, "Desktop"));
            string document = Path.Combine(server.Folder, "loader.xml");
            // The renamed offer proves the reload: only the loaded document can produce a shortcut
            // called "Loaded Browser".
            File.WriteAllText(document, File.ReadAllText(Path.Combine(server.Folder, "3rdoldpost.xml")).Replace("Quick Browser", "Loaded Browser"));

            Assert.Equal(0, Run(home, "btnNext", window =>
            {
                string loader = OffersServer.Window("Test loader");
                // Point (50, 20) lies inside the loader's text box (x 10 to 330) and point (370,
                // 20) lies inside its Load button (x 340 to 410).
                OffersServer.Click(loader, 50, 20);
                OffersServer.Xdotool("type " + document);
                OffersServer.Click(loader, 370, 20);
                // Gives the window time to reload before act returns and Next is clicked.
                System.Threading.Thread.Sleep(2000);
            }));
            Assert.True(File.Exists(Path.Combine(home, "Desktop", "Loaded Browser.url")));
        }
    }
}
