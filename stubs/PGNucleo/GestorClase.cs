// Stand-in for the host framework's GestorClase: one labelled editor per field, bound to an object's properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PGNucleo
{
    public partial class GestorClase : UserControl, ISupportInitialize
    {
        public delegate bool Delegate_ValidarCampo(object sender, Campo campo, ref string mensajeError);
        public delegate void Delegate_ValorCambiado(object sender, Campo campo, EventArgs e);

        public event Delegate_ValidarCampo ValidarCampo;
        public event Delegate_ValorCambiado ValorCambiado;

        private readonly ToolTip _Ayuda = new ToolTip();
        private readonly ErrorProvider _Errores = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private bool _Iniciando, _SoloLectura;
        private Size _Contenido;

        public GestorClase()
        {
            AutoScroll = true;
        }

        public List<Campo> Configuracion { get; } = new List<Campo>();
        public OrigenDatos_Objeto OrigenDatos { get; set; }
        public Image ImagenCabecera { get; set; }
        public bool MostrarCabecera { get; set; }
        public bool MostrarColumnaChecks { get; set; }
        public int SeparacionCabecera { get; set; }
        public int SeparacionVertical { get; set; }

        public bool SoloLectura { get { return _SoloLectura; } set { _SoloLectura = value; Distribuir(); } }

        public Campo this[string nombre] { get { return Configuracion.Find(c => c.Nombre == nombre); } }

        public void BeginInit()
        {
            _Iniciando = true;
        }

        public void EndInit()
        {
            _Iniciando = false;
            Distribuir();
        }

        protected override void OnLoad(EventArgs e)
        {
            Distribuir();
            base.OnLoad(e);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (_Contenido.IsEmpty)
                Distribuir();
            return _Contenido;
        }

        // Editors without a fixed width stretch to the right edge.
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (Campo campo in Configuracion)
                if (campo.Ancho == 0 && campo.Editor.Parent == this)
                    campo.Editor.Width = Math.Max(ClientSize.Width - campo.Editor.Left - 24, 160);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Ayuda.Dispose();
                _Errores.Dispose();
            }
            base.Dispose(disposing);
        }

        public void EscribirDatosEnControles()
        {
            foreach (Campo campo in Configuracion)
            {
                PropertyInfo propiedad = Propiedad(campo);
                if (propiedad != null)
                    campo.Valor = propiedad.GetValue(OrigenDatos.Objeto, null);
                _Errores.SetError(campo.Editor, "");
            }
        }

        // Writes the fields back, converting to each property's type (nullable included); a null for a
        // non-nullable value type leaves the property as it was.
        public void LeerDatosDeControles()
        {
            foreach (Campo campo in Configuracion)
            {
                PropertyInfo propiedad = Propiedad(campo);
                if (propiedad == null || !propiedad.CanWrite)
                    continue;
                Type tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
                object valor = campo.Valor;
                if (valor == null && tipo.IsValueType && tipo == propiedad.PropertyType)
                    continue;
                if (valor != null && !tipo.IsInstanceOfType(valor))
                    valor = Convert.ChangeType(valor, tipo);
                if (!Equals(valor, propiedad.GetValue(OrigenDatos.Objeto, null)))
                    propiedad.SetValue(OrigenDatos.Objeto, valor, null);
            }
        }

        // Required fields first, then the ValidarCampo handlers; each invalid field gets its message.
        public bool ValidarCampos()
        {
            bool correcto = true;
            foreach (Campo campo in Configuracion)
            {
                string error = campo.Error();
                string mensaje = "";
                if (error == null && ValidarCampo != null && !ValidarCampo(this, campo, ref mensaje))
                    error = string.IsNullOrEmpty(mensaje) ? "El valor no es válido." : mensaje;
                _Errores.SetError(campo.Editor, error ?? "");
                correcto &= error == null;
            }
            return correcto;
        }

        private PropertyInfo Propiedad(Campo campo)
        {
            if (!campo.EnOrigenDatos || OrigenDatos == null || OrigenDatos.Objeto == null)
                return null;
            return (OrigenDatos.Clase ?? OrigenDatos.Objeto.GetType()).GetProperty(campo.Nombre);
        }

        private void AlCambiarValor(Campo campo)
        {
            _Errores.SetError(campo.Editor, "");
            ValorCambiado?.Invoke(this, campo, EventArgs.Empty);
        }

        // Lays the visible fields out top to bottom: label column, then the editors.
        private void Distribuir()
        {
            if (_Iniciando)
                return;
            SuspendLayout();
            Controls.Clear();
            int anchoEtiquetas = 0;
            foreach (Campo campo in Configuracion)
                if (campo.Visible && campo.MostrarEtiqueta && !(campo is CampoRotulo))
                    anchoEtiquetas = Math.Max(anchoEtiquetas, TextRenderer.MeasureText(campo.Etiqueta ?? "", Font).Width);
            int x = anchoEtiquetas + 12, y = MostrarCabecera ? SeparacionCabecera : 4;
            foreach (Campo campo in Configuracion)
            {
                campo.Gestor = this;
                if (!campo.Visible)
                    continue;
                Control editor = campo.Editor;
                campo.Ajustar();
                editor.Enabled = !_SoloLectura;
                _Ayuda.SetToolTip(editor, campo.TextoAyuda);
                if (campo is CampoRotulo)
                    editor.Location = new Point(4, y + 4);
                else
                {
                    if (campo.MostrarEtiqueta)
                    {
                        campo.EtiquetaControl.Text = campo.Etiqueta;
                        campo.EtiquetaControl.Location = new Point(4, y + 4);
                        _Ayuda.SetToolTip(campo.EtiquetaControl, campo.TextoAyuda);
                        Controls.Add(campo.EtiquetaControl);
                    }
                    editor.Location = new Point(x, y);
                    if (campo.Ancho > 0)
                        editor.Width = campo.Ancho;
                }
                if (campo.Ancho == 0)
                    editor.Width = Math.Max(ClientSize.Width - editor.Left - 24, 260);
                Controls.Add(editor);
                y = editor.Bottom + Math.Max(SeparacionVertical, campo.SeparacionVertical);
            }
            _Contenido = new Size(x + 300, y + 4);
            ResumeLayout();
        }

        private static object Miembro(object objeto, string miembro)
        {
            return string.IsNullOrEmpty(miembro) ? objeto : objeto.GetType().GetProperty(miembro).GetValue(objeto, null);
        }

        private static List<ParCombo> Pares(IList datos, string display, string value)
        {
            List<ParCombo> pares = new List<ParCombo>();
            if (datos != null)
                foreach (object dato in datos)
                    pares.Add(new ParCombo(Convert.ToString(Miembro(dato, display)), Miembro(dato, value)));
            return pares;
        }

        public class OrigenDatos_Objeto
        {
            public OrigenDatos_Objeto()
            {
            }

            public OrigenDatos_Objeto(Type clase, object objeto)
            {
                Clase = clase;
                Objeto = objeto;
            }

            internal Type Clase { get; private set; }
            public object Objeto { get; set; }

            // "Namespace.Clase,Ensamblado", as the designers write it.
            public string ClaseOrigenString { get { return Clase == null ? null : Clase.FullName + "," + Clase.Assembly.GetName().Name; } set { Clase = value == null ? null : Type.GetType(value); } }
        }
    }
}
