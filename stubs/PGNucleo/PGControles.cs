// Stand-in for the host framework's shared controls: management panel, grids, composite text column and flow panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    // A titled panel with New/Edit/Delete/Up/Down buttons over the grid it holds.
    public class PGControlPanelGestion : Panel
    {
        public delegate void Delegate_BotonPulsado(object sender);

        public event Delegate_BotonPulsado BotonNuevoPulsado, BotonEditarPulsado, BotonEliminarPulsado, BotonSubirPulsado, BotonBajarPulsado;

        private readonly Panel _Cabecera = new Panel { Dock = DockStyle.Top, Height = 30, BackColor = Color.FromArgb(227, 239, 255) };
        private readonly Label _Titulo = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleRight };
        private readonly Button _Nuevo = Boton("Nuevo"), _Editar = Boton("Editar"), _Eliminar = Boton("Eliminar"),
            _Subir = Boton("Subir"), _Bajar = Boton("Bajar"), _Extra1 = Boton("Extra1"), _Extra2 = Boton("Extra2");
        private DataGridView _Rejilla;

        public PGControlPanelGestion()
        {
            FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Padding = new Padding(0, 1, 0, 0) };
            botones.Controls.AddRange(new Control[] { _Nuevo, _Editar, _Eliminar, _Subir, _Bajar, _Extra1, _Extra2 });
            _Titulo.Font = new Font(_Titulo.Font, FontStyle.Bold);
            _Cabecera.Controls.Add(_Titulo);
            _Cabecera.Controls.Add(botones);
            Controls.Add(_Cabecera);
            _Nuevo.Click += (s, e) => BotonNuevoPulsado?.Invoke(this);
            _Editar.Click += (s, e) => BotonEditarPulsado?.Invoke(this);
            _Eliminar.Click += (s, e) => BotonEliminarPulsado?.Invoke(this);
            _Subir.Click += (s, e) => BotonSubirPulsado?.Invoke(this);
            _Bajar.Click += (s, e) => BotonBajarPulsado?.Invoke(this);
        }

        private static Button Boton(string texto)
        {
            return new Button { Name = "Boton" + texto, Text = texto, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(1), TextImageRelation = TextImageRelation.ImageBeforeText };
        }

        public string Titulo { get { return _Titulo.Text; } set { _Titulo.Text = value; } }
        public Image Imagen { get { return _Titulo.Image; } set { _Titulo.Image = value; } }
        public bool SoloLectura { get { return !_Cabecera.Enabled; } set { _Cabecera.Enabled = !value; } }

        public bool BotonNuevoEnabled { get { return _Nuevo.Enabled; } set { _Nuevo.Enabled = value; } }
        public bool BotonEditarEnabled { get { return _Editar.Enabled; } set { _Editar.Enabled = value; } }
        public bool BotonEliminarEnabled { get { return _Eliminar.Enabled; } set { _Eliminar.Enabled = value; } }
        public bool BotonSubirEnabled { get { return _Subir.Enabled; } set { _Subir.Enabled = value; } }
        public bool BotonBajarEnabled { get { return _Bajar.Enabled; } set { _Bajar.Enabled = value; } }
        public bool BotonExtra1Enabled { get { return _Extra1.Enabled; } set { _Extra1.Enabled = value; } }
        public bool BotonExtra2Enabled { get { return _Extra2.Enabled; } set { _Extra2.Enabled = value; } }
        public bool BotonNuevoVisible { get { return _Nuevo.Visible; } set { _Nuevo.Visible = value; } }
        public bool BotonEditarVisible { get { return _Editar.Visible; } set { _Editar.Visible = value; } }
        public bool BotonEliminarVisible { get { return _Eliminar.Visible; } set { _Eliminar.Visible = value; } }
        public bool BotonSubirVisible { get { return _Subir.Visible; } set { _Subir.Visible = value; } }
        public bool BotonBajarVisible { get { return _Bajar.Visible; } set { _Bajar.Visible = value; } }
        public bool BotonExtra1Visible { get { return _Extra1.Visible; } set { _Extra1.Visible = value; } }
        public bool BotonExtra2Visible { get { return _Extra2.Visible; } set { _Extra2.Visible = value; } }
        public Image BotonExtra1Imagen { get { return _Extra1.Image; } set { _Extra1.Image = value; } }
        public Image BotonExtra2Imagen { get { return _Extra2.Image; } set { _Extra2.Image = value; } }

        // The header docks first (back of the z-order) so a grid docked Fill takes the rest.
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _Cabecera)
                return;
            _Cabecera.SendToBack();
            if (e.Control is DataGridView rejilla)
            {
                _Rejilla = rejilla;
                rejilla.CurrentCellChanged += (s, a) => ActualizarBotones();
                rejilla.RowsRemoved += (s, a) => ActualizarBotones();
            }
        }

        private void ActualizarBotones()
        {
            _Editar.Enabled = _Eliminar.Enabled = _Subir.Enabled = _Bajar.Enabled = _Rejilla.CurrentRow != null;
        }
    }

    public class PGFlowLayoutPanel : FlowLayoutPanel
    {
    }

    // Text made of a title, a description and labelled sections, one per line.
    public class PGTextoCompuesto
    {
        private readonly List<string> _Apartados = new List<string>();

        public string Titulo { get; set; }
        public string Descripcion { get; set; }

        public void AñadirApartado(string titulo, string etiqueta, string texto)
        {
            _Apartados.Add((titulo + " " + (string.IsNullOrEmpty(etiqueta) ? "" : etiqueta + ": ") + texto).Trim());
        }

        public override string ToString()
        {
            return string.Join("; ", new[] { Titulo, Descripcion }.Concat(_Apartados).Where(p => !string.IsNullOrEmpty(p)));
        }
    }

    public class PGDataGridViewColumn_Extra : DataGridViewColumn
    {
        public PGDataGridViewColumn_Extra()
            : base(new CeldaTextoCompuesto())
        {
            DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        private class CeldaTextoCompuesto : DataGridViewTextBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return value == null ? "" : value.ToString();
            }
        }
    }
}

namespace PGNucleo.Controles
{
    public class PGDataGridEnPanel : KryptonDataGridView
    {
        public bool SuspenderRepintado { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!SuspenderRepintado)
                base.OnPaint(e);
        }
    }
}
