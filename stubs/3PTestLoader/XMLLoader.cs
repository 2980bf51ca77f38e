// Stand-in for the offers team's test loader: a window that asks the offers window to reload
// itself from the document at the URL typed into it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _3PTestLoader
{
    public delegate void LoadXMLEventHandler(string URL);

    public class XMLLoader : Form
    {
        public event LoadXMLEventHandler LoadXML;

        TextBox txtURL = new TextBox();
        Button btnLoad = new Button();

        /// <summary>
        /// The program that shows this window.
        /// </summary>
        public string App { get; set; }

        public XMLLoader()
        {
            Text = "Test loader";
            ClientSize = new Size(420, 40);
            txtURL.SetBounds(10, 10, 320, 20);
            btnLoad.SetBounds(340, 8, 70, 24);
            btnLoad.Text = "Load";
            btnLoad.Click += delegate
            {
                if (LoadXML != null)
                    LoadXML(txtURL.Text);
            };
            Controls.Add(txtURL);
            Controls.Add(btnLoad);
        }
    }
}
