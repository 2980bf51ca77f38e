/*
 * Builds a black offers window with a title, a scrolling single-column panel and a close button,
 * then fills it from the "JalnoVia" element of the document downloaded from Init.URL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace JalnoVia
{
    /// <summary>
    /// The offers screen: a title, the offers that Init adds in document order, and a button
    /// that closes it.
    /// </summary>
    public class Form1 : Form
    {
        Label lblTitle = new Label();
        FlowLayoutPanel AddContainer = new FlowLayoutPanel();
        CloseButton btnClose = new CloseButton();

        public Form1()
        {
            Text = "Offers";
            ClientSize = new Size(520, 500);
            BackColor = Color.Black;
            ForeColor = Color.White;

            // The tests find these controls by name through Controls.Find.
            lblTitle.Name = "lblTitle";
            lblTitle.Font = new Font(Font.FontFamily, 14);
            lblTitle.SetBounds(10, 10, 500, 30);
            AddContainer.Name = "AddContainer";
            AddContainer.FlowDirection = FlowDirection.TopDown;
            // A top-down panel that does not wrap keeps the offers in a single column, and
            // AutoScroll adds a scrollbar once they are taller than 410 px.
            AddContainer.WrapContents = false;
            AddContainer.AutoScroll = true;
            AddContainer.SetBounds(10, 45, 505, 410);
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Location = new Point(450, 465);
            btnClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblTitle, AddContainer, btnClose });

            try
            {
                Init.InitializeUI(Tools.DownloadXml(Init.URL)["JalnoVia"], this);
            }
            catch
            {
                // Any failure while downloading or filling the window ends the whole process with
                // exit code 0 before the window appears.
                Environment.Exit(0);
            }
        }
    }
}
