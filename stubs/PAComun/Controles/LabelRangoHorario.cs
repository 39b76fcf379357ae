// Stand-in for the shared label that shows a title and a day's time ranges on a 24-hour bar.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PAComun.Clases.Controles
{
    public class LabelRangoHorario : Control
    {
        private string _Titulo;
        private List<RangoHora> _RangoHoras = new List<RangoHora>();

        public LabelRangoHorario()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public string Titulo
        {
            get { return _Titulo; }
            set { _Titulo = value; Invalidate(); }
        }

        public List<RangoHora> RangoHoras
        {
            get { return _RangoHoras; }
            set { _RangoHoras = value ?? new List<RangoHora>(); Invalidate(); }
        }

        private static string Hora(TimeSpan hora)
        {
            return string.Format("{0:00}:{1:00}", (int)hora.TotalHours, hora.Minutes);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int ancho = ClientSize.Width - 24;
            if (ancho <= 0)
            {
                return;
            }
            string rangos = string.Join(", ", RangoHoras.Select(r => Hora(r.HoraInf) + " - " + Hora(r.HoraSup)));
            Rectangle linea = new Rectangle(4, 0, ancho + 16, 17);
            using (Font negrita = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, Titulo, negrita, linea, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            TextRenderer.DrawText(g, rangos, Font, linea, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            Rectangle barra = new Rectangle(12, 19, ancho, 12);
            g.FillRectangle(Brushes.WhiteSmoke, barra);
            foreach (RangoHora rango in RangoHoras)
            {
                int x1 = barra.X + (int)(ancho * rango.HoraInf.TotalHours / 24);
                int x2 = barra.X + (int)(ancho * rango.HoraSup.TotalHours / 24);
                g.FillRectangle(Brushes.SteelBlue, x1, barra.Y, Math.Max(1, x2 - x1), barra.Height);
            }
            g.DrawRectangle(Pens.Gray, barra);
            for (int h = 0; h <= 24; h += 3)
            {
                int x = barra.X + ancho * h / 24;
                g.DrawLine(Pens.Gray, x, barra.Bottom, x, barra.Bottom + 3);
                Rectangle texto = new Rectangle(x - 20, barra.Bottom + 3, 40, 14);
                TextRenderer.DrawText(g, h.ToString("00"), Font, texto, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding);
            }
        }

        public class RangoHora
        {
            public RangoHora(TimeSpan horaInf, TimeSpan horaSup)
            {
                HoraInf = horaInf;
                HoraSup = horaSup;
            }

            public TimeSpan HoraInf { get; }

            public TimeSpan HoraSup { get; }
        }
    }
}
