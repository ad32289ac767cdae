using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DortaRio
{
    /// <summary>
    /// Ecken einer Schaltfläche, die gerundet werden.
    /// </summary>
    [Flags]
    public enum Corners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }

    /// <summary>
    /// Schaltfläche, deren in RoundCorners genannte Ecken mit CornerRadius gerundet sind.
    /// </summary>
    public class CustomButton : Button
    {
        private int m_CornerRadius = 0;
        private Corners m_RoundCorners = Corners.None;

        public int CornerRadius
        {
            get { return m_CornerRadius; }
            set { m_CornerRadius = value; EckenRunden(); }
        }

        public Corners RoundCorners
        {
            get { return m_RoundCorners; }
            set { m_RoundCorners = value; EckenRunden(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            EckenRunden();
        }

        /// <summary>
        /// Schneidet die Schaltfläche auf ein Rechteck zu, dessen gewählte Ecken Viertelkreise sind.
        /// </summary>
        private void EckenRunden()
        {
            int d = Math.Min(2 * m_CornerRadius, Math.Min(Width, Height));
            if (d <= 0)
            {
                Region = null;
                return;
            }
            GraphicsPath Umriss = new GraphicsPath();
            Ecke(Umriss, Corners.TopLeft, 0, 0, 0, 0, d, 180);
            Ecke(Umriss, Corners.TopRight, Width - d, 0, Width, 0, d, 270);
            Ecke(Umriss, Corners.BottomRight, Width - d, Height - d, Width, Height, d, 0);
            Ecke(Umriss, Corners.BottomLeft, 0, Height - d, 0, Height, d, 90);
            Umriss.CloseFigure();
            Region = new Region(Umriss);
        }

        /// <summary>
        /// Eine gerundete Ecke ist ein Viertelkreis im Quadrat (x, y, d), eine eckige der Punkt (px, py).
        /// </summary>
        private void Ecke(GraphicsPath Umriss, Corners Welche, int x, int y, int px, int py, int d, int Winkel)
        {
            if ((m_RoundCorners & Welche) == Welche)
                Umriss.AddArc(x, y, d, d, Winkel, 90);
            else
                Umriss.AddLine(px, py, px, py);
        }
    }
}
