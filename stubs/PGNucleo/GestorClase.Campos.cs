// Stand-in for the host framework's GestorClase field kinds: text, number, date, check, combos, date range and heading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    public partial class GestorClase
    {
        public abstract class Campo
        {
            private bool _Visible = true;
            private object _ValorInicial;
            internal GestorClase Gestor;
            internal readonly Label EtiquetaControl = new Label { AutoSize = true };

            public string Nombre { get; set; }
            public string Etiqueta { get; set; }
            public string TextoAyuda { get; set; }
            public virtual bool Obligatorio { get; set; }
            public bool EnOrigenDatos { get; set; }
            public int SeparacionVertical { get; set; }
            public object Tag { get; set; }
            public bool MostrarEtiqueta { get; set; } = true;
            protected bool Asignando { get; private set; }

            public object ValorInicial { get { return _ValorInicial; } set { _ValorInicial = value; Valor = value; } }

            // A hidden field leaves the layout but keeps its value.
            public bool Visible { get { return _Visible; } set { _Visible = value; Gestor?.Distribuir(); } }

            public object Valor { get { return Leer(); } set { Asignando = true; try { Escribir(value); } finally { Asignando = false; } } }

            internal abstract Control Editor { get; }

            // Fixed editor width; 0 stretches it.
            internal virtual int Ancho { get { return 0; } }

            protected abstract object Leer();
            protected abstract void Escribir(object valor);

            internal virtual void Ajustar() { }

            internal virtual string Error()
            {
                object valor = Valor;
                bool vacio = valor == null || valor as string == "" || (valor is ICollection lista && lista.Count == 0);
                return Obligatorio && vacio ? "Este campo es obligatorio." : null;
            }

            // Only changes made by the user reach ValorCambiado.
            protected void Cambiado()
            {
                if (!Asignando)
                    Gestor?.AlCambiarValor(this);
            }
        }

        public class CampoTexto : Campo
        {
            protected readonly TextBox Caja = new TextBox();

            public CampoTexto()
            {
                Caja.TextChanged += (s, e) => Cambiado();
            }

            public int Tamano { get; set; }
            public int Altura { get; set; }
            public char SeparadorMAC { get; set; }

            public bool MultiLinea { get { return Caja.Multiline; } set { Caja.Multiline = Caja.AcceptsReturn = value; Caja.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; } }

            internal override Control Editor { get { return Caja; } }

            internal override void Ajustar()
            {
                if (Tamano > 0)
                    Caja.MaxLength = Tamano;
                if (MultiLinea && Altura > 0)
                    Caja.Height = Altura;
            }

            protected override object Leer()
            {
                return Caja.Text.Length == 0 ? null : Caja.Text;
            }

            protected override void Escribir(object valor)
            {
                Caja.Text = Convert.ToString(valor);
            }
        }

        public class CampoNumero : CampoTexto
        {
            public CampoNumero()
            {
                Caja.TextAlign = HorizontalAlignment.Right;
            }

            public decimal? Maximo { get; set; }
            public decimal? Minimo { get; set; }

            // What Valor gives for text that is not a number within Minimo..Maximo.
            public object ValorFueraRango { get; set; }

            internal override int Ancho { get { return 100; } }

            private bool Numero(out decimal numero)
            {
                return decimal.TryParse(Caja.Text.Trim(), out numero) && !(numero < Minimo) && !(numero > Maximo);
            }

            protected override object Leer()
            {
                if (Caja.Text.Trim().Length == 0)
                    return null;
                if (!Numero(out decimal numero))
                    return ValorFueraRango;
                return numero == decimal.Truncate(numero) && numero >= int.MinValue && numero <= int.MaxValue ? (object)(int)numero : numero;
            }

            internal override string Error()
            {
                return Caja.Text.Trim().Length > 0 && !Numero(out decimal numero) ? "Introduzca un número válido." : base.Error();
            }
        }

        public class CampoFecha : Campo
        {
            private readonly DateTimePicker _Fecha = new DateTimePicker();
            private PGFormatoFecha _Formato;

            public CampoFecha()
            {
                _Fecha.ValueChanged += (s, e) => Cambiado();
                FormatoDateTime = PGFormatoFecha.FechaCorta;
            }

            public PGFormatoFecha FormatoDateTime { get { return _Formato; } set { _Formato = value; Formatear(_Fecha, value); } }

            // With the check shown, unticked means no date (null), which is where it starts.
            public bool MostrarCheck { get { return _Fecha.ShowCheckBox; } set { _Fecha.ShowCheckBox = value; _Fecha.Checked = !value; } }

            internal override Control Editor { get { return _Fecha; } }

            internal override int Ancho { get { return 140; } }

            protected override object Leer()
            {
                return LeerFecha(_Fecha, _Formato);
            }

            protected override void Escribir(object valor)
            {
                EscribirFecha(_Fecha, valor as DateTime?);
            }
        }

        public class CampoRangoFecha : Campo
        {
            private readonly DateTimePicker _Desde = new DateTimePicker { Width = 130 }, _Hasta = new DateTimePicker { Width = 130 };
            private readonly FlowLayoutPanel _Panel = new FlowLayoutPanel { Height = 28, WrapContents = false };
            private PGFormatoFecha _Formato;

            public CampoRangoFecha()
            {
                _Panel.Controls.AddRange(new Control[] { _Desde, new Label { Text = "-", AutoSize = true, Margin = new Padding(0, 6, 0, 0) }, _Hasta });
                _Desde.ValueChanged += (s, e) => Cambiado();
                _Hasta.ValueChanged += (s, e) => Cambiado();
                FormatoDateTime = PGFormatoFecha.FechaCorta;
            }

            public PGFormatoFecha FormatoDateTime { get { return _Formato; } set { _Formato = value; Formatear(_Desde, value); Formatear(_Hasta, value); } }

            public bool MostrarCheck { get { return MostrarCheckDesde && MostrarCheckHasta; } set { MostrarCheckDesde = MostrarCheckHasta = value; } }

            public bool MostrarCheckDesde { get { return _Desde.ShowCheckBox; } set { _Desde.ShowCheckBox = value; _Desde.Checked = !value; } }

            public bool MostrarCheckHasta { get { return _Hasta.ShowCheckBox; } set { _Hasta.ShowCheckBox = value; _Hasta.Checked = !value; } }

            internal override Control Editor { get { return _Panel; } }

            internal override int Ancho { get { return 290; } }

            protected override object Leer()
            {
                return new PGRangoFecha((DateTime?)LeerFecha(_Desde, _Formato), (DateTime?)LeerFecha(_Hasta, _Formato));
            }

            protected override void Escribir(object valor)
            {
                PGRangoFecha rango = valor as PGRangoFecha;
                EscribirFecha(_Desde, rango?.Desde);
                EscribirFecha(_Hasta, rango?.Hasta);
            }
        }

        public class CampoCheck : Campo
        {
            private readonly CheckBox _Check = new CheckBox { AutoSize = true };

            public CampoCheck()
            {
                _Check.CheckedChanged += (s, e) => Cambiado();
            }

            internal override Control Editor { get { return _Check; } }

            internal override int Ancho { get { return -1; } }

            // Without its own label the box carries the text.
            internal override void Ajustar()
            {
                _Check.Text = MostrarEtiqueta ? "" : Etiqueta;
            }

            protected override object Leer()
            {
                return _Check.Checked;
            }

            protected override void Escribir(object valor)
            {
                _Check.Checked = valor is bool marcado && marcado;
            }
        }

        public class CampoCombo : Campo
        {
            private readonly ComboBox _Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            private IList _Datos;

            public CampoCombo()
            {
                _Combo.SelectedIndexChanged += (s, e) => Cambiado();
            }

            public string DisplayMember { get; set; }
            public string ValueMember { get; set; }

            // A combo that is not required offers an empty choice, which gives null.
            public override bool Obligatorio { get { return base.Obligatorio; } set { base.Obligatorio = value; Rellenar(); } }

            public object SelectedValue { get { return Valor; } set { Valor = value; } }

            internal override Control Editor { get { return _Combo; } }

            public void SetDataSource(IList datos, string displayMember, string valueMember)
            {
                _Datos = datos;
                DisplayMember = displayMember;
                ValueMember = valueMember;
                Rellenar();
            }

            private void Rellenar()
            {
                object actual = Leer();
                _Combo.Items.Clear();
                if (!Obligatorio)
                    _Combo.Items.Add(new ParCombo("", null));
                _Combo.Items.AddRange(Pares(_Datos, DisplayMember, ValueMember).ToArray());
                Valor = actual;
            }

            protected override object Leer()
            {
                return (_Combo.SelectedItem as ParCombo)?.Valor;
            }

            protected override void Escribir(object valor)
            {
                _Combo.SelectedIndex = _Combo.Items.Cast<ParCombo>().ToList().FindIndex(p => Equals(p.Valor, valor));
            }
        }

        public class CampoComboCheck : Campo
        {
            private readonly CheckedListBox _Lista = new CheckedListBox { CheckOnClick = true, Height = 120, BackColor = SystemColors.Window };

            public CampoComboCheck()
            {
                // ItemCheck comes before the change, so the event is raised once it has happened.
                _Lista.ItemCheck += (s, e) =>
                {
                    if (!Asignando && _Lista.IsHandleCreated)
                        _Lista.BeginInvoke((Action)Cambiado);
                };
            }

            public string DisplayMember { get; set; }
            public string ValueMember { get; set; }

            public List<object> Valores
            {
                get
                {
                    List<object> valores = new List<object>();
                    for (int i = 0; i < _Lista.Items.Count; i++)
                        if (_Lista.GetItemChecked(i))
                            valores.Add(((ParCombo)_Lista.Items[i]).Valor);
                    return valores;
                }
            }

            internal override Control Editor { get { return _Lista; } }

            public void SetDataSource(IList datos, string displayMember, string valueMember)
            {
                List<object> marcados = Valores;
                DisplayMember = displayMember;
                ValueMember = valueMember;
                _Lista.Items.Clear();
                _Lista.Items.AddRange(Pares(datos, displayMember, valueMember).ToArray());
                Valor = marcados;
            }

            protected override object Leer()
            {
                return Valores;
            }

            protected override void Escribir(object valor)
            {
                List<object> valores = valor is IEnumerable lista ? lista.Cast<object>().ToList() : new List<object>();
                for (int i = 0; i < _Lista.Items.Count; i++)
                    _Lista.SetItemChecked(i, valores.Contains(((ParCombo)_Lista.Items[i]).Valor));
            }
        }

        // A heading between groups of fields.
        public class CampoRotulo : Campo
        {
            private readonly Label _Rotulo = new Label { AutoSize = false, Height = 22, TextAlign = ContentAlignment.BottomLeft, ForeColor = Color.FromArgb(21, 66, 139) };

            public CampoRotulo()
            {
                _Rotulo.Font = new Font(_Rotulo.Font, FontStyle.Bold);
                _Rotulo.Paint += (s, e) => e.Graphics.DrawLine(Pens.SteelBlue, 0, _Rotulo.Height - 1, _Rotulo.Width, _Rotulo.Height - 1);
            }

            internal override Control Editor { get { return _Rotulo; } }

            internal override void Ajustar()
            {
                _Rotulo.Text = Etiqueta;
            }

            protected override object Leer()
            {
                return null;
            }

            protected override void Escribir(object valor) { }
        }

        private static void Formatear(DateTimePicker selector, PGFormatoFecha formato)
        {
            selector.Format = formato == PGFormatoFecha.FechaCorta ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
            selector.CustomFormat = formato == PGFormatoFecha.ShortTime ? "HH:mm" : formato == PGFormatoFecha.dd_MM ? "dd/MM" : "dd/MM/yyyy";
            selector.ShowUpDown = formato == PGFormatoFecha.ShortTime;
            selector.Invalidate(); // Mono repaints and re-splits the parts only then
        }

        // A time keeps hours and minutes; the other formats give the date alone.
        private static object LeerFecha(DateTimePicker selector, PGFormatoFecha formato)
        {
            if (selector.ShowCheckBox && !selector.Checked)
                return null;
            DateTime valor = selector.Value;
            return formato == PGFormatoFecha.ShortTime ? valor.Date.AddHours(valor.Hour).AddMinutes(valor.Minute) : valor.Date;
        }

        private static void EscribirFecha(DateTimePicker selector, DateTime? valor)
        {
            if (valor.HasValue)
                selector.Value = valor.Value;
            selector.Checked = valor.HasValue;
        }
    }
}
