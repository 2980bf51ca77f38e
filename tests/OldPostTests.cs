/*
 * Tests OldPost's Form1 against the served 3rdoldpost.xml. They check that every resource loads;
 * that the title, header, picture and both offer columns match the document; that without
 * right-column offers the left column fills the window and the right column and separator are
 * hidden; and that a malformed document ends the program with exit code 0. Tests that change the
 * served document or the install record restore both in finally blocks, because the fixture is
 * shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using OldPost;
using Xunit;

namespace Tests
{
    [Collection("offers server")]
    public class OldPostTests
    {
        /// <summary>
        /// The tests expect this query, followed by "&amp;offerid=101", on the first left offer's
        /// URL.
        /// </summary>
        const string Query = "?app=3rdoldpost&product=APP10&version=11.0&bitness=64&oem=retail&ln=en&vid=v100";
        readonly OffersServer server;

        public OldPostTests(OffersServer server)
        {
            this.server = server;
        }

        static Offer[] Offers(Form1 form, string container)
        {
            return OffersServer.Find<FlowLayoutPanel>(form, container).Controls.Cast<Offer>().ToArray();
        }

        [Fact]
        public void EveryNamedResourceLoads()
        {
            foreach (string name in new[] { "OldPost.Properties.Resources", "AppList.Properties.Resources" })
            {
                // Generated resource properties are static and non-public; ResourceManager and
                // Culture are skipped because they are not resources, and Culture is null unless
                // it has been set.
                PropertyInfo[] properties = typeof(Form1).Assembly.GetType(name).GetProperties(BindingFlags.Static | BindingFlags.NonPublic);
                foreach (PropertyInfo property in properties.Where(p => p.Name != "ResourceManager" && p.Name != "Culture"))
                    Assert.True(property.GetValue(null) != null, name + "." + property.Name);
            }
        }

        [Fact]
        public void BuildsTheOffersDocument()
        {
            Form1 form = new Form1();

            Assert.Equal("Recommended software", form.Text);
            Assert.Equal("Free tools for your new computer", OffersServer.Find<Label>(form, "lblTitle").Text);
            Assert.Equal(300, OffersServer.Find<PictureBox>(form, "picFTA").BackgroundImage.Width);
            Offer[] left = Offers(form, "AddContainerLeft"), right = Offers(form, "AddContainerRight");
            // Numbering restarts in each column: the left column holds 1 and 2, and the right
            // column starts again at 1.
            Assert.Equal(new[] { 1, 2 }, left.Select(o => o.Number));
            Assert.Equal(new[] { "Quick Browser" }, right.Select(o => o.Title));
            Assert.Equal(1, right[0].Number);
            Assert.Equal("http://offers.example/get/backup64" + Query + "&offerid=101", left[0].URL);
            Assert.Equal("http://offers.example/get/browser", right[0].URL);
            Assert.Equal(4, left[0].Padding);
            // Expected to be ticked by default, while the second left offer has no checkbox text
            // and therefore no visible box.
            Assert.True(left[0].IsCreateShortcutChecked);
            Assert.Equal("", left[1].CreateShortcutCheckboxText);
        }

        [Fact]
        public void WithoutRightOffersTheLeftColumnTakesTheWindow()
        {
            string document = File.ReadAllText(Path.Combine(OffersServer.Root, "stubs", "offers", "3rdoldpost.xml"));
            // With Column="Right" removed, the right-hand offer joins the left column, which is
            // then expected to be numbered 1, 2, 3.
            server.Write("3rdoldpost.xml", document.Replace("Column=\"Right\"", ""));
            // An install record whose Title is "Unknown"; with it, the window title is expected to
            // be "Offers".
            File.WriteAllText(Path.Combine(OffersServer.Bin, "InstallInfo.xml"), "<InstallInfo><Title>Unknown</Title></InstallInfo>");
            try
            {
                Form1 form = new Form1();
                // Visible reports false for every child of a form that has not been shown, so the
                // visibility checks need Show.
                form.Show();

                Assert.Equal("Offers", form.Text);
                Assert.Equal(new[] { 1, 2, 3 }, Offers(form, "AddContainerLeft").Select(o => o.Number));
                Assert.False(OffersServer.Find<FlowLayoutPanel>(form, "AddContainerRight").Visible);
                Assert.False(OffersServer.Find<Panel>(form, "Separator").Visible);
                Assert.Equal(50, OffersServer.Find<FlowLayoutPanel>(form, "AddContainerLeft").Margin.Left);
                form.Hide();
            }
            finally
            {
                server.Write("3rdoldpost.xml", document);
                File.Copy(Path.Combine(OffersServer.Root, "stubs", "InstallInfo.xml"), Path.Combine(OffersServer.Bin, "InstallInfo.xml"), true);
            }
        }

        [Fact]
        public void MalformedDocumentExitsQuietly()
        {
            string document = File.ReadAllText(Path.Combine(server.Folder, "3rdoldpost.xml"));
            // An unclosed element makes the document malformed; the program is expected to exit
            // with 0 without showing a window.
            server.Write("3rdoldpost.xml", "<OldPost><Offer>");
            try
            {
                using (var process = server.StartOldPost())
                {
                    Assert.True(process.WaitForExit(30000));
                    Assert.Equal(0, process.ExitCode);
                }
            }
            finally
            {
                server.Write("3rdoldpost.xml", document);
            }
        }
    }
}
