// Stand-in for the host framework's modal dialogs: PGDialogoModal (hosts a control or a form) and PGMessageBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PGNucleo
{
    public class PGDialogoModal : Form
    {
        public delegate bool Delegate_General(object sender);

        public event Delegate_General OnAceptar;

        private const int AltoPie = 40, AltoDescripcion = 30;
        private readonly Panel _Contenido = new Panel { Dock = DockStyle.Fill };
        private readonly Label _Descripcion = new Label { Dock = DockStyle.Top, Height = AltoDescripcion, Padding = new Padding(6, 0, 0, 0), TextAlign = ContentAlignment.MiddleLeft };
        private readonly Button _Aceptar = new Button { Name = "Aceptar", Text = "Aceptar" };
        private readonly Button _Cancelar = new Button { Name = "Cancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };

        public PGDialogoModal()
        {
            FlowLayoutPanel pie = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = AltoPie, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            pie.Controls.Add(_Cancelar);
            pie.Controls.Add(_Aceptar);
            Controls.Add(_Contenido);
            Controls.Add(_Descripcion);
            Controls.Add(pie);
            AcceptButton = _Aceptar;
            CancelButton = _Cancelar;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            _Aceptar.Click += Aceptar_Click;
        }

        public Control Control { get; private set; }

        // Shows the control (a form is embedded without its border) and tells whether the user accepted.
        public bool Mostrar(string titulo, string descripcion, Control control)
        {
            Text = titulo;
            _Descripcion.Text = descripcion;
            _Descripcion.Visible = !string.IsNullOrEmpty(descripcion);
            Control = control;
            Size tamaño = control.Size;
            Form formulario = control as Form;
            if (formulario != null)
            {
                tamaño = formulario.ClientSize;
                formulario.TopLevel = false;
                formulario.FormBorderStyle = FormBorderStyle.None;
            }
            else
            {
                Size preferido = control.GetPreferredSize(Size.Empty);
                tamaño = new Size(Math.Max(tamaño.Width, preferido.Width), Math.Max(tamaño.Height, preferido.Height));
            }
            control.Dock = DockStyle.Fill;
            _Contenido.Controls.Add(control);
            ClientSize = new Size(Math.Max(tamaño.Width, 320), tamaño.Height + AltoPie + (_Descripcion.Visible ? AltoDescripcion : 0));
            return ShowDialog() == DialogResult.OK;
        }

        // Shown only now (its Load fires here): Mono disables every open form when a modal loop starts.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Control.Visible = true;
        }

        // Closes only when every OnAceptar handler agrees.
        private void Aceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnAceptar != null)
                    foreach (Delegate_General manejador in OnAceptar.GetInvocationList())
                        if (!manejador(this))
                            return;
            }
            catch (Exception ex)
            {
                PGMessageBox.Avisar(ex.Message, Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }

    public static class PGMessageBox
    {
        // Sí is the AcceptButton and No the CancelButton.
        public static bool Preguntar(string mensaje, string titulo)
        {
            return Mostrar(mensaje, titulo, true);
        }

        public static void Avisar(string mensaje, string titulo)
        {
            Mostrar(mensaje, titulo, false);
        }

        private static bool Mostrar(string mensaje, string titulo, bool pregunta)
        {
            using (Form caja = new Form { Text = titulo, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
            {
                Size texto = TextRenderer.MeasureText(mensaje, caja.Font, new Size(420, 0), TextFormatFlags.WordBreak);
                Label etiqueta = new Label { Name = "Mensaje", Text = mensaje, Location = new Point(16, 16), Size = new Size(texto.Width + 8, texto.Height + 4) };
                int ancho = Math.Max(etiqueta.Width + 32, 260), y = etiqueta.Bottom + 16;
                Button si = new Button { Name = pregunta ? "Si" : "Aceptar", Text = pregunta ? "Sí" : "Aceptar", DialogResult = DialogResult.OK, Location = new Point(ancho - (pregunta ? 172 : 88), y) };
                Button no = new Button { Name = "No", Text = "No", DialogResult = DialogResult.Cancel, Location = new Point(ancho - 88, y), Visible = pregunta };
                caja.Controls.AddRange(new Control[] { etiqueta, si, no });
                caja.ClientSize = new Size(ancho, y + si.Height + 12);
                caja.AcceptButton = si;
                caja.CancelButton = pregunta ? no : si;
                return caja.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
