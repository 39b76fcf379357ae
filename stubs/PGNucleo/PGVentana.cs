// Stand-in for the host framework's windows: PGVentana (toolbar and categories), PGVentanaCliente and PGIFormulario.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    public interface PGIFormulario
    {
        bool PermitirMultiplesInstancias { get; }
        bool BotonNuevoActivo { get; }
        bool BotonBuscarActivo { get; }
        bool BotonGuardarActivo { get; }
        bool BotonEliminarActivo { get; }
        bool BotonActualizarActivo { get; }
        bool BotonImprimirActivo { get; }
        bool BotonDeshacerActivo { get; }
        void OnBotonNuevo();
        void OnBotonBuscar();
        void OnBotonGuardar();
        void OnBotonEliminar();
        void OnBotonActualizar();
        void OnBotonImprimir();
        void OnBotonDeshacer();
    }

    public class PGVentana : Form
    {
        private static readonly (string Nombre, Func<PGIFormulario, bool> Activo, Action<PGIFormulario> Accion)[] Botones =
        {
            ("Nuevo", f => f.BotonNuevoActivo, f => f.OnBotonNuevo()),
            ("Buscar", f => f.BotonBuscarActivo, f => f.OnBotonBuscar()),
            ("Guardar", f => f.BotonGuardarActivo, f => f.OnBotonGuardar()),
            ("Eliminar", f => f.BotonEliminarActivo, f => f.OnBotonEliminar()),
            ("Actualizar", f => f.BotonActualizarActivo, f => f.OnBotonActualizar()),
            ("Imprimir", f => f.BotonImprimirActivo, f => f.OnBotonImprimir()),
            ("Deshacer", f => f.BotonDeshacerActivo, f => f.OnBotonDeshacer())
        };

        private readonly ToolStrip _Barra = new ToolStrip { Name = "BarraHerramientas" };

        protected KryptonPanel PanelCategoria1 = new KryptonPanel(), PanelCategoria2 = new KryptonPanel(),
            PanelCategoria3 = new KryptonPanel(), PanelCategoria4 = new KryptonPanel(), PanelCategoria5 = new KryptonPanel(),
            PanelCategoria6 = new KryptonPanel(), PanelCategoria7 = new KryptonPanel(), PanelCategoria8 = new KryptonPanel(),
            PanelCategoria9 = new KryptonPanel(), PanelCategoria10 = new KryptonPanel(), PanelCategoria11 = new KryptonPanel(),
            PanelCategoria12 = new KryptonPanel(), PanelCategoria13 = new KryptonPanel(), PanelCategoria14 = new KryptonPanel(),
            PanelCategoria15 = new KryptonPanel(), PanelCategoria16 = new KryptonPanel(), PanelCategoria17 = new KryptonPanel(),
            PanelCategoria18 = new KryptonPanel(), PanelCategoria19 = new KryptonPanel(), PanelCategoria20 = new KryptonPanel();

        protected KryptonPanel _PanelFondo = new KryptonPanel { Dock = DockStyle.Fill, Name = "_PanelFondo" };

        public PGVentana()
        {
            for (int i = 0; i < Botones.Length; i++)
            {
                Action<PGIFormulario> accion = Botones[i].Accion;
                ToolStripButton boton = new ToolStripButton(Botones[i].Nombre) { Name = Botones[i].Nombre, Enabled = false };
                boton.Click += (s, e) => Ejecutar(() => accion((PGIFormulario)this));
                _Barra.Items.Add(boton);
            }
            Controls.Add(_PanelFondo);
            Controls.Add(_Barra);
        }

        // Designers skip building their controls when the window is created by a design tool.
        public static bool InicializarComponentes { get { return LicenseManager.UsageMode == LicenseUsageMode.Runtime; } }

        public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();

        public PGToolTipVentana ToolTipVentana { get; } = new PGToolTipVentana();

        protected virtual bool ContenidoActivo { get { return true; } }

        // Runs a toolbar action; its errors are shown to the user, never thrown.
        protected void Ejecutar(Action accion)
        {
            try
            {
                accion();
            }
            catch (Exception ex)
            {
                Exception causa = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                PGMessageBox.Avisar(causa.Message, Text);
            }
            ActualizarBarra();
        }

        protected void ActualizarBarra()
        {
            PGIFormulario formulario = this as PGIFormulario;
            for (int i = 0; i < Botones.Length; i++)
                _Barra.Items[i].Enabled = formulario != null && Botones[i].Activo(formulario);
            foreach (PGCategoriaVentana categoria in Categorias)
                if (categoria.Panel != null)
                    categoria.Panel.Enabled = !categoria.SoloLectura && ContenidoActivo;
        }

        // One tab per visible category, holding its panel.
        protected override void OnLoad(EventArgs e)
        {
            TabControl pestañas = new TabControl { Dock = DockStyle.Fill, Name = "Categorias" };
            foreach (PGCategoriaVentana categoria in Categorias)
            {
                if (!categoria.Visible || categoria.Panel == null)
                    continue;
                TabPage pagina = new TabPage(categoria.Titulo);
                categoria.Panel.Dock = DockStyle.Fill;
                pagina.Controls.Add(categoria.Panel);
                if (!string.IsNullOrEmpty(categoria.Descripcion))
                {
                    string texto = (categoria.IncluirTituloEnDescripcion ? categoria.Titulo + ": " : "") + categoria.Descripcion;
                    pagina.Controls.Add(new Label { Text = texto, Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
                }
                pestañas.TabPages.Add(pagina);
            }
            _PanelFondo.Controls.Add(pestañas);
            ActualizarBarra();
            base.OnLoad(e);
        }

        public class PGCategoriaVentana
        {
            public string Titulo { get; set; }
            public string Descripcion { get; set; }
            public bool IncluirTituloEnDescripcion { get; set; }
            public int NumPanel { get; set; }
            public Control Panel { get; set; }
            public bool SoloLectura { get; set; }
            public bool Visible { get; set; } = true;
        }
    }

    public class PGToolTipVentana
    {
        public void SetTitulo(PGControlPanelGestion panel, string titulo)
        {
            panel.Titulo = titulo;
        }
    }

    public class PGVentanaCliente : PGVentana
    {
    }
}
