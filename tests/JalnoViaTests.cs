/*
 * xUnit tests that build JalnoVia's window against the shared offers server and check what the
 * served jalnovia.xml puts on it. They cover the kinds and order of the offers, their URLs and
 * sizes, offers that are dropped when an element or an image is missing, and the close button's
 * hover colours and closing behaviour.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;
using Xunit;

namespace Tests
{
    [Collection("offers server")]
    public class JalnoViaTests
    {
        /// <summary>
        /// The tests expect this query, followed by "&amp;offerid=", on offers[0]'s URL, while
        /// offers[2]'s URL carries no query.
        /// </summary>
        const string Query = "?app=jalnovia&product=APP10&version=11.0&bitness=64&oem=retail&ln=en&vid=v100";
        readonly OffersServer server;

        public JalnoViaTests(OffersServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Casts every child of AddContainer to Offer, so any child that is not an Offer throws
        /// InvalidCastException.
        /// </summary>
        static Offer[] Offers(Form screen)
        {
            return OffersServer.Find<FlowLayoutPanel>(screen, "AddContainer").Controls.Cast<Offer>().ToArray();
        }

        [Fact]
        public void FillsTheScreenInDocumentOrder()
        {
            JalnoVia.Form1 screen = new JalnoVia.Form1();
            Label title = OffersServer.Find<Label>(screen, "lblTitle");
            Offer[] offers = Offers(screen);

            Assert.Equal("Software picked for you", title.Text);
            Assert.Equal(Color.Gold.ToArgb(), title.ForeColor.ToArgb());
            Assert.Equal(new[] { typeof(Offer), typeof(ImageOffer), typeof(Offer), typeof(ImageOffer) }, offers.Select(o => o.GetType()));
            Assert.Equal("http://offers.example/get/backup" + Query + "&offerid=201", offers[0].URL);
            Assert.Equal(480, offers[1].Width);
            Assert.Equal("http://offers.example/get/cleaner", offers[2].URL);
            Assert.Equal("", offers[3].Description);
            Assert.Equal(140, offers[3].Logo.Width);
        }

        [Fact]
        public void TextOfferWithAMissingElementIsSkipped()
        {
            string document = File.ReadAllText(Path.Combine(server.Folder, "jalnovia.xml"));
            // Removes the first text offer's Title from the served copy before the window
            // downloads it.
            server.Write("jalnovia.xml", document.Replace("<Title>Backup Helper</Title>", ""));
            try
            {
                // Image offers have hidden, empty titles, so once Backup Helper is dropped the
                // list is the first image offer, Disk Cleaner and the second image offer.
                Assert.Equal(new[] { "", "Disk Cleaner", "" }, Offers(new JalnoVia.Form1()).Select(o => o.Title));
            }
            finally
            {
                // Restores the document because every test in the collection shares the same
                // server folder.
                server.Write("jalnovia.xml", document);
            }
        }

        [Fact]
        public void ImageOfferWhoseImageFailsIsSkipped()
        {
            JalnoVia.Form1 screen = new JalnoVia.Form1();
            // Removes the offers added by the constructor, so that only the reinvoked fill is
            // counted.
            OffersServer.Find<FlowLayoutPanel>(screen, "AddContainer").Controls.Clear();
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(server.Folder, "jalnovia.xml"));
            // Points the first image offer at a picture that the test expects to fail to download.
            document.DocumentElement["ImageOffer"]["Image"].InnerText = "http://offers.example/images/missing.png";
            // Looks up Init by name through reflection and invokes its static InitializeUI with
            // the edited root element and the screen.
            typeof(JalnoVia.Form1).Assembly.GetType("JalnoVia.Init").GetMethod("InitializeUI").Invoke(null, new object[] { document.DocumentElement, screen });

            Assert.Equal(new[] { "Backup Helper", "Disk Cleaner", "" }, Offers(screen).Select(o => o.Title));
        }

        [Fact]
        public void CloseButtonInvertsItsColoursAndClosesTheScreen()
        {
            JalnoVia.Form1 screen = new JalnoVia.Form1();
            Button close = OffersServer.Find<Button>(screen, "btnClose");
            // Calls the protected OnMouseEnter directly, so no real mouse is needed.
            OffersServer.Raise(close, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(new[] { Color.Black, Color.White }, new[] { close.ForeColor, close.BackColor });
            OffersServer.Raise(close, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(new[] { Color.White, Color.Black }, new[] { close.ForeColor, close.BackColor });

            // The form is shown first so that closing it disposes it, which the final assertion
            // checks.
            screen.Show();
            close.PerformClick();
            Assert.True(screen.IsDisposed);
        }
    }
}
