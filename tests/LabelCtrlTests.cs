using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PellaNor
{
    // Each test holds a LabelCtrl in a shown Form, renders it with DrawToBitmap (which runs its
    // Paint handler) and counts its Invalidated events for repaints.
    public class LabelCtrlTests : IDisposable
    {
        private Form gForm = new Form();
        private LabelCtrl gLabel = new LabelCtrl();
        private int gInvalidated = 0;

        public LabelCtrlTests()
        {
            gLabel.Size = new Size(240, 80);
            gForm.Controls.Add(gLabel);
            gForm.Show();
            gLabel.Invalidated += (sender, e) => gInvalidated++;
        }

        public void Dispose()
        {
            gForm.Dispose();
        }

        // Renders the control and asserts a tBack background with tFore ink centred on it, in the
        // fitted font: the measured text fits, half a point more reaches the width or height. The
        // ink may lie off centre by a quarter of the font's height: the measured box has padding.
        private void AssertPainted(Color tBack, Color tFore)
        {
            Bitmap tBitmap = new Bitmap(gLabel.Width, gLabel.Height);
            gLabel.DrawToBitmap(tBitmap, new Rectangle(0, 0, gLabel.Width, gLabel.Height));
            int tLeft = tBitmap.Width, tRight = -1, tTop = tBitmap.Height, tBottom = -1;
            for (int tX = 0; tX < tBitmap.Width; tX++)
            {
                for (int tY = 0; tY < tBitmap.Height; tY++)
                {
                    if (tBitmap.GetPixel(tX, tY).ToArgb() == tFore.ToArgb())
                    {
                        tLeft = Math.Min(tLeft, tX);
                        tRight = Math.Max(tRight, tX);
                        tTop = Math.Min(tTop, tY);
                        tBottom = Math.Max(tBottom, tY);
                    }
                }
            }
            Assert.Equal(tBack.ToArgb(), tBitmap.GetPixel(0, 0).ToArgb());
            Assert.True(tRight >= 0, "no text drawn");
            Font tFont = gLabel.LabelFont;
            Assert.InRange(tLeft + tRight, tBitmap.Width - tFont.Height / 4, tBitmap.Width + tFont.Height / 4);
            Assert.InRange(tTop + tBottom, tBitmap.Height * 0.6, tBitmap.Height * 1.4);

            Graphics tGraphics = Graphics.FromImage(tBitmap);
            SizeF tFitted = tGraphics.MeasureString(gLabel.LabelText, tFont);
            SizeF tAfter = tGraphics.MeasureString(gLabel.LabelText, new Font(tFont.Name, tFont.Size + 0.5f, tFont.Style));
            Assert.True((tFitted.Width < tBitmap.Width) && (tFitted.Height < tBitmap.Height));
            Assert.True((tAfter.Width >= tBitmap.Width) || (tAfter.Height >= tBitmap.Height));
        }

        [Fact]
        public void PaintFillsBackAndDrawsFittedCentredText()
        {
            AssertPainted(Color.Black, Color.Red);
        }

        [Fact]
        public void TextIsKeptAndEmptyIsOneSpaceAndRepaints()
        {
            gLabel.LabelText = "Hello";
            Assert.Equal("Hello", gLabel.LabelText);
            Assert.Equal(1, gInvalidated);
            AssertPainted(Color.Black, Color.Red);
            gLabel.LabelText = null;
            Assert.Equal(" ", gLabel.LabelText);
            gLabel.LabelText = "";
            Assert.Equal(" ", gLabel.LabelText);
            Assert.Equal(3, gInvalidated);
        }

        [Fact]
        public void LooksRepaintWithNewValues()
        {
            gLabel.LabelBackColor = Color.Blue;
            gLabel.LabelForeColor = Color.Yellow;
            Font tFont = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Italic);
            gLabel.LabelFont = tFont;
            Assert.Equal(3, gInvalidated);
            String tName = gLabel.LabelFont.Name;
            AssertPainted(Color.Blue, Color.Yellow);
            Assert.Equal(tName, gLabel.LabelFont.Name);
            Assert.Equal(FontStyle.Italic, gLabel.LabelFont.Style);
            // The caller's font is not disposed by the paint (ToHfont throws on a disposed font).
            tFont.ToHfont();
        }

        [Fact]
        public void ResizeRepaintsWithRefittedText()
        {
            AssertPainted(Color.Black, Color.Red);
            Font tSmall = gLabel.LabelFont;
            gLabel.Size = new Size(480, 160);
            Assert.True(gInvalidated > 0);
            AssertPainted(Color.Black, Color.Red);
            // The repaint disposed the font it replaced, which this control made.
            Assert.Throws<ArgumentException>(() => tSmall.ToHfont());
            Assert.True(gLabel.LabelFont.Size > tSmall.Size);
        }
    }
}
