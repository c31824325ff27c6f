using System.Drawing;

namespace VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2
{
    /// <summary>
    /// One text of a title or end block, placed DeltaX, DeltaY (hundredths of an inch) from the
    /// block's top left corner and aligned by Format across the rest of the page width.
    /// </summary>
    public class StringBlock
    {
        public string Title { get; set; }
        public Font Font { get; set; }
        public StringFormat Format { get; set; } = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
        public int DeltaX { get; set; }
        public int DeltaY { get; set; }
    }
}
