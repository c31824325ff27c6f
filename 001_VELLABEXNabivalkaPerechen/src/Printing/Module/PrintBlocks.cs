using System.Drawing;

namespace VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks
{
    /// <summary>
    /// The line printed above the table on every page after the first (e.g. "Продолжение").
    /// </summary>
    public class HeaderPrintBlock
    {
        private readonly Font font = new Font("Times New Roman", 10);

        public string Text { get; set; }

        public virtual void Draw(Graphics graphics, Rectangle marginBounds)
        {
            float height = graphics.MeasureString(Text, font).Height;
            graphics.DrawString(Text, font, Brushes.Black,
                new RectangleF(marginBounds.Left, marginBounds.Top - height - 5, marginBounds.Width, height),
                new StringFormat { Alignment = StringAlignment.Far });
        }
    }

    /// <summary>
    /// The page footer "n из m" below the bottom margin of every page.
    /// </summary>
    public class FooterPrintBlock
    {
        private readonly Font font = new Font("Times New Roman", 10);

        public virtual void Draw(Graphics graphics, Rectangle marginBounds, int pageNumber, int pageCount)
        {
            string text = string.Format("{0} из {1}", pageNumber, pageCount);
            float height = graphics.MeasureString(text, font).Height;
            graphics.DrawString(text, font, Brushes.Black,
                new RectangleF(marginBounds.Left, marginBounds.Bottom + 10, marginBounds.Width, height),
                new StringFormat { Alignment = StringAlignment.Center });
        }
    }
}
