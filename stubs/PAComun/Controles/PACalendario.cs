// Stand-in for the shared month-grid calendar control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PAComun.Controles
{
    public class PACalendario : UserControl
    {
        public delegate void Delegate_ClickEnFecha(object sender, DateTime fecha, bool botonIzq);
        public delegate void Delegate_RangoFechasPrevio(object sender);
        public delegate void Delegate_RangoFechasSiguiente(object sender);

        public event Delegate_ClickEnFecha ClickEnFecha;
        public event Delegate_RangoFechasPrevio RangoFechasPrevio;
        public event Delegate_RangoFechasSiguiente RangoFechasSiguiente;

        private const int AltoBarra = 26;
        private static readonly DateTimeFormatInfo Formato = new CultureInfo("es-ES").DateTimeFormat;

        private readonly Button _Anterior;
        private readonly Button _Siguiente;
        private int _Altura = 1;
        private int _Anchura = 1;
        private DateTime _FechaInicio = new DateTime(DateTime.Today.Year, 1, 1);
        private DateTime? _FechaSeleccionada;
        private List<PACalendarioDiaEspecial> _DiasEspeciales = new List<PACalendarioDiaEspecial>();

        public PACalendario()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            _Anterior = new Button { Name = "Anterior", Text = "<", Size = new Size(28, 22), Location = new Point(2, 2) };
            _Siguiente = new Button { Name = "Siguiente", Text = ">", Size = new Size(28, 22) };
            _Anterior.Click += (s, e) => Desplazar(-1);
            _Siguiente.Click += (s, e) => Desplazar(1);
            Controls.Add(_Anterior);
            Controls.Add(_Siguiente);
        }

        public int Altura
        {
            get { return _Altura; }
            set { _Altura = Math.Max(1, value); Invalidate(); }
        }

        public int Anchura
        {
            get { return _Anchura; }
            set { _Anchura = Math.Max(1, value); Invalidate(); }
        }

        public DateTime FechaInicio
        {
            get { return _FechaInicio; }
            set { _FechaInicio = value.Date; Invalidate(); }
        }

        public DateTime? FechaSeleccionada
        {
            get { return _FechaSeleccionada; }
            set { _FechaSeleccionada = value?.Date; Invalidate(); }
        }

        public List<PACalendarioDiaEspecial> DiasEspeciales
        {
            get { return _DiasEspeciales; }
            set { _DiasEspeciales = value ?? new List<PACalendarioDiaEspecial>(); Invalidate(); }
        }

        public PACalendarioFormatoCelda FormatoCeldaGenerico { get; set; } = new PACalendarioFormatoCelda();

        public PACalendarioFormatoCelda FormatoCeldaDeshabilitado { get; set; } = new PACalendarioFormatoCelda();

        public BD.PAC_Calendario PAC_Calendario { get; set; }

        public bool MostrarTooltips { get; set; }

        public void SeleccionarFecha(DateTime fecha, bool botonIzq = true)
        {
            FechaSeleccionada = fecha;
            Update();
            ClickEnFecha?.Invoke(this, fecha.Date, botonIzq);
        }

        private void Desplazar(int sentido)
        {
            FechaInicio = FechaInicio.AddMonths(sentido * Altura * Anchura);
            if (sentido < 0)
            {
                RangoFechasPrevio?.Invoke(this);
            }
            else
            {
                RangoFechasSiguiente?.Invoke(this);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            _Siguiente.Location = new Point(ClientSize.Width - _Siguiente.Width - 2, 2);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (KeyValuePair<DateTime, Rectangle> dia in Dias())
            {
                if (dia.Value.Contains(e.Location) && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
                {
                    SeleccionarFecha(dia.Key, e.Button == MouseButtons.Left);
                    return;
                }
            }
        }

        private DateTime PrimerMes
        {
            get { return new DateTime(FechaInicio.Year, FechaInicio.Month, 1); }
        }

        private Rectangle ZonaMes(int indice)
        {
            int ancho = ClientSize.Width / Anchura;
            int alto = (ClientSize.Height - AltoBarra) / Altura;
            Rectangle zona = new Rectangle(indice % Anchura * ancho, AltoBarra + indice / Anchura * alto, ancho, alto);
            zona.Inflate(-4, -2);
            return zona;
        }

        private static Size Celda(Rectangle mes)
        {
            return new Size(mes.Width / 7, mes.Height / 8);
        }

        private IEnumerable<KeyValuePair<DateTime, Rectangle>> Dias()
        {
            for (int i = 0; i < Altura * Anchura; i++)
            {
                Rectangle mes = ZonaMes(i);
                Size celda = Celda(mes);
                DateTime primero = PrimerMes.AddMonths(i);
                int desfase = ((int)primero.DayOfWeek + 6) % 7;
                for (DateTime dia = primero; dia.Month == primero.Month; dia = dia.AddDays(1))
                {
                    int pos = desfase + dia.Day - 1;
                    yield return new KeyValuePair<DateTime, Rectangle>(dia, new Rectangle(
                        mes.X + pos % 7 * celda.Width, mes.Y + (2 + pos / 7) * celda.Height, celda.Width, celda.Height));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            const TextFormatFlags centrado = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
            using (Font negrita = new Font(Font, FontStyle.Bold))
            {
                string rango = NombreMes(PrimerMes) + " - " + NombreMes(PrimerMes.AddMonths(Altura * Anchura - 1));
                TextRenderer.DrawText(g, rango, negrita, new Rectangle(0, 0, ClientSize.Width, AltoBarra), ForeColor, centrado);
                for (int i = 0; i < Altura * Anchura; i++)
                {
                    Rectangle mes = ZonaMes(i);
                    Size celda = Celda(mes);
                    TextRenderer.DrawText(g, NombreMes(PrimerMes.AddMonths(i)), negrita, new Rectangle(mes.X, mes.Y, celda.Width * 7, celda.Height), ForeColor, centrado);
                    for (int d = 0; d < 7; d++)
                    {
                        string inicial = Formato.ShortestDayNames[(d + 1) % 7].Substring(0, 1).ToUpper();
                        Rectangle zona = new Rectangle(mes.X + d * celda.Width, mes.Y + celda.Height, celda.Width, celda.Height);
                        TextRenderer.DrawText(g, inicial, Font, zona, Color.Gray, centrado);
                    }
                }
            }
            Dictionary<DateTime, PACalendarioFormatoCelda> formatos = new Dictionary<DateTime, PACalendarioFormatoCelda>();
            foreach (PACalendarioDiaEspecial especial in DiasEspeciales)
            {
                formatos[especial.Fecha.Date] = especial.Formato;
            }
            foreach (KeyValuePair<DateTime, Rectangle> dia in Dias())
            {
                PACalendarioFormatoCelda formato;
                if (!formatos.TryGetValue(dia.Key, out formato) || formato == null)
                {
                    formato = FormatoCeldaGenerico;
                }
                bool seleccionado = dia.Key == FechaSeleccionada;
                Rectangle zona = Rectangle.Inflate(dia.Value, -1, -1);
                using (SolidBrush fondo = new SolidBrush(seleccionado ? formato.ColorFondoSeleccion : formato.ColorFondo))
                {
                    g.FillRectangle(fondo, zona);
                }
                TextRenderer.DrawText(g, dia.Key.Day.ToString(), formato.Fuente ?? Font, zona,
                    seleccionado ? formato.ColorLetraSeleccion : formato.ColorLetra, centrado);
            }
        }

        private static string NombreMes(DateTime mes)
        {
            string nombre = Formato.GetMonthName(mes.Month);
            return char.ToUpper(nombre[0]) + nombre.Substring(1) + " " + mes.Year;
        }

        public class PACalendarioFormatoCelda
        {
            public Color ColorFondo { get; set; } = Color.White;

            public Color ColorFondoSeleccion { get; set; } = Color.FromArgb(254, 175, 77);

            public Color ColorLetra { get; set; } = Color.Black;

            public Color ColorLetraSeleccion { get; set; } = Color.Black;

            public Font Fuente { get; set; }
        }

        public class PACalendarioDiaEspecial
        {
            public DateTime Fecha { get; set; }

            public PACalendarioFormatoCelda Formato { get; set; }
        }
    }
}
