using System;
using System.Windows.Forms;
using System.Drawing;

namespace PellaNor
{
    public partial class LabelCtrl : UserControl
    {
        private String gsText = "自定义Label控件";
        private Font gFont = new Font("Arial", 2, FontStyle.Bold);
        // True while gFont was made by this control: a repaint disposes it, never a caller's font.
        private bool gbFontOwned = true;
        private Color gBackColor = Color.Black ; 
        private Color gForeColor = Color.Red;

        public LabelCtrl()
        {
            InitializeComponent();
        }

        public String LabelText
        {
            get
            {
                return gsText;
            }
            set
            {
                // Null or empty text is stored as one space, so the getter never returns null or
                // empty.
                if ((value == null) || (0 == value.Length))
                {
                    gsText = " ";
                }
                else
                {
                    gsText = value;
                }
                Invalidate();
            }
        }

        public Font LabelFont
        {
            get
            {
                return gFont;
            }
            set
            {
                gFont = value;
                gbFontOwned = false;
                Invalidate();
            }
        }

        public Color LabelBackColor
        {
            get
            {
                return gBackColor;
            }
            set
            {
                gBackColor = value;
                Invalidate();
            }

        }

        public Color LabelForeColor
        {
            get
            {
                return gForeColor;
            }
            set
            {
                gForeColor = value;
                Invalidate();
            }

        }

        private void LabelCtrl_Load(object sender, EventArgs e)
        {

        }

        private void LabelCtrl_Resize(object sender, EventArgs e)
        {
            // Repaint so the text is refitted to the new area.
            Invalidate();
        }

        private void LabelCtrl_Paint(object sender, PaintEventArgs e)
        {
            graphics = e.Graphics;

            SolidBrush tBackBrush = new SolidBrush(gBackColor);
            graphics.FillRectangle(tBackBrush, 0, 0, Width, Height);
            tBackBrush.Dispose();
            float emSize = 2;
            String tfName = gFont.Name;
            FontStyle tfStyle = gFont.Style;
            Font tF = new System.Drawing.Font(tfName, emSize, tfStyle);
            SizeF tsAllSizeVal = graphics.MeasureString(gsText, tF);
            // Grows the font 0.5 points per step until the measured text reaches the control's
            // width or height, then steps back to the last size that fits (2 points at least).
            while ((tsAllSizeVal.Width < Width) && (tsAllSizeVal.Height < Height))
            {
                emSize = emSize + 0.5f;
                tF.Dispose();
                tF = new System.Drawing.Font(tfName, emSize, tfStyle);
                tsAllSizeVal = graphics.MeasureString(gsText, tF);
            }
            if (emSize > 2)
            {
                emSize = emSize - 0.5f;
                tF.Dispose();
                tF = new System.Drawing.Font(tfName, emSize, tfStyle);
                tsAllSizeVal = graphics.MeasureString(gsText, tF);
            }
            // The fitted size is stored back, so LabelFont returns the size last drawn; painting
            // reuses only its name and style. A replaced font is disposed if this control made it.
            if (gbFontOwned)
            {
                gFont.Dispose();
            }
            gFont = tF;
            gbFontOwned = true;
            SolidBrush tSolidBrush = new SolidBrush(gForeColor);
            // Centres the measured text, e.g. width 424 and text 400 wide gives x = 12.
            float tRecX = (Width - tsAllSizeVal.Width) / 2;
            float tRecY = (Height - tsAllSizeVal.Height) / 2;
            PointF tStartPoint = new PointF(tRecX, tRecY);
            graphics.DrawString(gsText, tF, tSolidBrush, tStartPoint);
            tSolidBrush.Dispose();
        }
    }
}
