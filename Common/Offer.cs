/*
 * A WinForms control that lays out one offer (number, logo, title, wrapped description, launch
 * button and an optional shortcut checkbox) and can write an Internet shortcut file. Property
 * setters pass values straight into the child controls. The Description,
 * CreateShortcutCheckboxText and Padding setters call PerformLayout, so OnLayout runs Arrange
 * again. Arrange places the header row and then calls ArrangeText, which stacks the description,
 * button and checkbox and returns their bottom; Arrange uses that to set the control's Height. A
 * subclass can override Arrange and reuse ArrangeText. The owner calls CreateShortcut after the
 * user has chosen, and it writes nothing unless the box is ticked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// One offer: its number, logo, title and description, a button that opens URL and a
    /// checkbox asking for a desktop shortcut to IconURL.
    /// </summary>
    public class Offer : UserControl
    {
        protected Label lblNumber = new Label();
        protected PictureBox picLogo = new PictureBox();
        protected Label lblTitle = new Label();
        protected Label lblDescription = new Label();
        protected Button btnOffer = new Button();
        protected CheckBox chkShortcut = new CheckBox();
        int number;
        /// <summary>
        /// Backing field for the Padding property, which hides Control.Padding; the layout code
        /// reads this plain integer rather than the base Padding structure.
        /// </summary>
        int padding;

        /// <summary>
        /// Read by the button's click handler when the click happens, so it can be set any time
        /// after construction.
        /// </summary>
        public string URL { get; set; }
        /// <summary>
        /// The target written into the desktop shortcut, separate from the address the button
        /// opens.
        /// </summary>
        public string IconURL { get; set; }
        public string ShortcutName { get; set; }

        public Offer()
        {
            lblNumber.AutoSize = true;
            lblNumber.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
            picLogo.Size = new Size(48, 48);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            btnOffer.AutoSize = true;
            btnOffer.BackgroundImageLayout = ImageLayout.Stretch;
            // The handler reads URL when it is clicked, not when it is attached.
            btnOffer.Click += delegate { Tools.LaunchURL(URL); };
            chkShortcut.AutoSize = true;
            // Stays hidden until CreateShortcutCheckboxText gives it a non-empty text.
            chkShortcut.Visible = false;
            Controls.AddRange(new Control[] { lblNumber, picLogo, lblTitle, lblDescription, btnOffer, chkShortcut });
        }

        public int Number
        {
            get { return number; }
            // Shows the number followed by a dot; for example, 2 is displayed as "2.".
            set { number = value; lblNumber.Text = value + "."; }
        }

        public Image Logo
        {
            get { return picLogo.Image; }
            set { picLogo.Image = value; }
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            // A longer or shorter description changes the wrapped height and so the control's
            // Height, so a layout pass is forced.
            set { lblDescription.Text = value; PerformLayout(); }
        }

        public string ButtonText
        {
            get { return btnOffer.Text; }
            set { btnOffer.Text = value; }
        }

        public Image ButtonImage
        {
            get { return btnOffer.BackgroundImage; }
            set { btnOffer.BackgroundImage = value; }
        }

        /// <summary>
        /// The checkbox is shown only while it has a text.
        /// </summary>
        public string CreateShortcutCheckboxText
        {
            get { return chkShortcut.Text; }
            // Null or "" hides the box, and ArrangeText then ends the control at the button's
            // bottom instead of the checkbox's bottom.
            set { chkShortcut.Text = value; chkShortcut.Visible = !String.IsNullOrEmpty(value); PerformLayout(); }
        }

        public bool IsCreateShortcutChecked
        {
            get { return chkShortcut.Checked; }
            set { chkShortcut.Checked = value; }
        }

        /// <summary>
        /// Spacing on all sides.
        /// </summary>
        public new int Padding
        {
            get { return padding; }
            set { padding = value; PerformLayout(); }
        }

        /// <summary>
        /// Caps the width; the description wraps inside it.
        /// </summary>
        public int MaximumWidth
        {
            get { return MaximumSize.Width; }
            set
            {
                // A height of 0 in MaximumSize leaves height uncapped, so only the width is
                // limited; a control already wider than the cap is shrunk at once, and the
                // description rewraps to the new width.
                MaximumSize = new Size(value, 0);
                if (Width > value)
                    Width = value;
            }
        }

        /// <summary>
        /// Writes ShortcutName.url, pointing at IconURL, to the user's desktop when the box is ticked.
        /// </summary>
        public void CreateShortcut()
        {
            // An unticked box returns without touching the disk.
            if (!IsCreateShortcutChecked)
                return;

            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // ShortcutName becomes the file name as it is, so "Quick Browser" gives "Quick
            // Browser.url"; File.WriteAllText replaces any existing file with that name.
            File.WriteAllText(Path.Combine(desktop, ShortcutName + ".url"), "[InternetShortcut]\r\nURL=" + IconURL + "\r\n");
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // The base layout runs first, and then the children are placed by hand on every layout
            // pass.
            base.OnLayout(e);
            Arrange();
        }

        protected virtual void Arrange()
        {
            // With padding 4 and a number label 20 px wide, the logo starts at x 28 (24 + 4) and
            // the 48 px logo ends at 76.
            lblNumber.Location = new Point(padding, padding);
            picLogo.Location = new Point(lblNumber.Right + 4, padding);
            // Continuing that example, the title starts at 86 (76 + 10), and the text block below
            // it is aligned to the same left edge.
            lblTitle.Location = new Point(picLogo.Right + 10, padding);
            // The control is as tall as whichever is lower, the logo or the text block, plus the
            // bottom padding.
            Height = Math.Max(picLogo.Bottom, ArrangeText(lblTitle.Left, lblTitle.Bottom + 4)) + padding;
        }

        /// <summary>
        /// Stacks the wrapped description, the button and the checkbox from (x, y); returns their bottom.
        /// </summary>
        protected int ArrangeText(int x, int y)
        {
            // For example, Width 480, x 86 and padding 4 give 390; the floor of 10 keeps
            // measurement working when the control is narrower than x plus padding.
            int width = Math.Max(Width - x - padding, 10);
            // A proposed height of 0 together with WordBreak lets the measured height grow to fit
            // every wrapped line.
            int height = TextRenderer.MeasureText(lblDescription.Text, lblDescription.Font, new Size(width, 0), TextFormatFlags.WordBreak).Height;
            lblDescription.SetBounds(x, y, width, height);
            btnOffer.Location = new Point(x, lblDescription.Bottom + 6);
            chkShortcut.Location = new Point(x, btnOffer.Bottom + 4);
            // A checkbox with no text is hidden, so it is left out of the returned bottom.
            return String.IsNullOrEmpty(chkShortcut.Text) ? btnOffer.Bottom : chkShortcut.Bottom;
        }
    }
}
