// STAND-IN: the LED-matrix banner control that RobotWatcher shows (outside code that cannot be had
// here). It draws its text as lit dots on a dark matrix and scrolls it, one dot per step.
namespace MatrixLib
{
    public enum ScrollDirection
    {
        LEFT_TO_RIGHT,
        BOTTOM_TO_TOP
    }

    public class MatrixControl : Control
    {
        private const int Zeilen = 9;
        private readonly System.Windows.Forms.Timer _Timer = new System.Windows.Forms.Timer();
        private bool[,] _Punkte = new bool[0, Zeilen];
        private int _Versatz;

        public MatrixControl()
        {
            DoubleBuffered = true;
            OffColor = Color.DimGray;
            _Timer.Tick += (s, e) => { _Versatz++; Invalidate(); };
        }

        public ScrollDirection Direction { get; set; }

        /// <summary>Background of the matrix; the same as BackColor.</summary>
        public Color BkColor { get { return BackColor; } set { BackColor = value; } }

        /// <summary>Colour of a lit dot; the same as ForeColor.</summary>
        public Color OnColor { get { return ForeColor; } set { ForeColor = value; } }

        /// <summary>Colour of a dark dot.</summary>
        public Color OffColor { get; set; }

        /// <summary>Renders the text into the dot pattern that the matrix shows.</summary>
        public void SetText(string text)
        {
            string banner = text ?? "";
            using (Font font = new Font(FontFamily.GenericSansSerif, Zeilen - 2, GraphicsUnit.Pixel))
            {
                int breite = Math.Max(1, TextRenderer.MeasureText(banner, font).Width);
                using (Bitmap bild = new Bitmap(breite, Zeilen))
                using (Graphics g = Graphics.FromImage(bild))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    g.DrawString(banner, font, Brushes.Black, 0, 0);
                    _Punkte = new bool[breite, Zeilen];
                    for (int x = 0; x < breite; x++)
                        for (int y = 0; y < Zeilen; y++)
                            _Punkte[x, y] = bild.GetPixel(x, y).GetBrightness() < 0.5f;
                }
            }
            _Versatz = 0;
            Invalidate();
        }

        /// <summary>Scrolls the text one dot every <paramref name="millisekunden"/> in the given direction.</summary>
        public void DoScroll(int millisekunden, ScrollDirection richtung)
        {
            Direction = richtung;
            _Timer.Interval = Math.Max(1, millisekunden);
            _Timer.Enabled = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int punkt = Math.Max(2, Height / Zeilen);
            int spalten = Width / punkt + 1;
            int breite = _Punkte.GetLength(0);
            using (SolidBrush an = new SolidBrush(OnColor))
            using (SolidBrush aus = new SolidBrush(OffColor))
            {
                for (int sx = 0; sx < spalten; sx++)
                    for (int sy = 0; sy < Zeilen; sy++)
                    {
                        int x = sx, y = sy;
                        int umlauf = breite + spalten;
                        switch (Direction)
                        {
                            // The text enters at the left edge and leaves at the right one.
                            case ScrollDirection.LEFT_TO_RIGHT: x = sx + breite - _Versatz % umlauf; break;
                            // The text enters at the bottom and leaves at the top.
                            case ScrollDirection.BOTTOM_TO_TOP: y = sy - Zeilen + _Versatz % (2 * Zeilen); break;
                        }
                        bool hell = x >= 0 && x < breite && y >= 0 && y < Zeilen && _Punkte[x, y];
                        e.Graphics.FillEllipse(hell ? an : aus, sx * punkt, sy * punkt, punkt - 1, punkt - 1);
                    }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
