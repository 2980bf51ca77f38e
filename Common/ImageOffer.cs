using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// An offer made of its picture (Logo), an optional description and its button.
    /// </summary>
    public class ImageOffer : Offer
    {
        public ImageOffer()
        {
            lblNumber.Visible = false;
            lblTitle.Visible = false;
            picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        protected override void Arrange()
        {
            picLogo.Location = new Point(Padding, Padding);
            Height = ArrangeText(Padding, picLogo.Bottom + 6) + Padding;
        }
    }
}
