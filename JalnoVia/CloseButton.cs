/*
 * A flat button, white text on black with a white border, that inverts its colors while the
 * pointer is over it and resizes to fit its text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace JalnoVia
{
    class CloseButton : Button
    {
        public CloseButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            
            this.ForeColor = Color.White;
            this.BackColor = Color.Black;
            this.FlatAppearance.BorderColor = Color.White;

            this.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Enter swaps to black on white and leave restores the white on black set above, so
            // both handlers must change if the base colors change.
            this.MouseEnter += new EventHandler(CloseButton_MouseEnter);
            this.MouseLeave +=new EventHandler(CloseButton_MouseLeave);
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e)
        {
            this.ForeColor = Color.White;
            this.BackColor = Color.Black;
            
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e)
        {
            this.ForeColor = Color.Black;
            this.BackColor = Color.White;
        }
    }
}
