/*
 * A Label subclass that shows "Now Calculating ...". A white, bold inner label of 500×100 sits
 * inside a black outer label that is 2 pixels larger on each side, and the outer label is centred
 * within the given width and height.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Jp.Co.GalleRex.PowerLossSim.Forms
{
    public class CalculatingLabel : Label
    {
        public CalculatingLabel(int width, int height)
        {
            // 太文字、MS UI GothicのラベルをForm上に表示する
            var label = new Label();
            var Padding = 2;
            label.Text = "Now Calculating ...";
            label.Font = new Font("MS UI Gothic", 15, FontStyle.Bold);
            label.Size = new Size(500, 100);
            label.Location = new Point(Padding, Padding);
            label.BackColor = Color.White;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);

            // 親フォームの大きさに合わせてセンタリング
            Size = new Size(label.Width + Padding * 2, label.Height + Padding * 2);
            // Example: width 800 and height 600 with a 504×104 outer size place it at (148, 248).
            Location = new Point((width - Width) / 2, (height - Height) / 2);

            // 背景色
            BackColor = Color.Black;
        }
    }
}
