using System;
using System.Collections.Generic;
using System.Drawing;
using VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2;

namespace VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2.Tools
{
    /// <summary>
    /// A block of texts printed once: the title above the table on the first page, or the end
    /// (signature) block below the last row.
    /// </summary>
    public class TitleEndPrintBlock
    {
        private readonly List<StringBlock> blocks;

        public TitleEndPrintBlock(List<StringBlock> blocks)
        {
            this.blocks = blocks;
        }

        public virtual void Draw(Graphics graphics, float left, float top, float width)
        {
            foreach (StringBlock block in blocks)
            {
                RectangleF rect = Place(graphics, block, width);
                rect.Offset(left, top);
                graphics.DrawString(block.Title, block.Font, Brushes.Black, rect, block.Format);
            }
        }

        /// <summary>
        /// How far below the block's top its lowest text ends.
        /// </summary>
        internal float GetHeight(Graphics graphics, float width)
        {
            float height = 0;
            foreach (StringBlock block in blocks)
                height = Math.Max(height, Place(graphics, block, width).Bottom);
            return height;
        }

        private static RectangleF Place(Graphics graphics, StringBlock block, float width)
        {
            float blockWidth = width - block.DeltaX;
            float height = graphics.MeasureString(block.Title, block.Font, (int)blockWidth, block.Format).Height;
            return new RectangleF(block.DeltaX, block.DeltaY, blockWidth, height);
        }
    }
}
