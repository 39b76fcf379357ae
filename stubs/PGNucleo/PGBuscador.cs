// Stand-in for the host framework's search: configuration, search fields, result columns and the modal search dialog.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SqlClientPostgres;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda
    {
        public string Campo { get; protected set; }
        public string Etiqueta { get; protected set; }
        public string ValorInicial { get; protected set; }
        public string Descripcion { get; set; }

        public static PGCampoBusqueda InsertarDescripcion(PGCampoBusqueda campo, string descripcion)
        {
            campo.Descripcion = descripcion;
            return campo;
        }
    }

    public class PGCampoBusqueda_Cadena : PGCampoBusqueda
    {
        public PGCampoBusqueda_Cadena(string campo, string etiqueta, string valorInicial = "")
        {
            Campo = campo;
            Etiqueta = etiqueta;
            ValorInicial = valorInicial;
        }
    }

    public class PGCampoResultado
    {
        public PGCampoResultado(string campo, string titulo, bool visible = true)
        {
            Campo = campo;
            Titulo = titulo;
            Visible = visible;
        }

        public string Campo { get; }
        public string Titulo { get; }
        public bool Visible { get; }
    }

    public abstract class PGConfigBuscador
    {
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string CampoID { get; set; }
        public List<PGCampoBusqueda> CamposBusqueda { get; } = new List<PGCampoBusqueda>();
        public List<PGCampoResultado> CamposResultado { get; } = new List<PGCampoResultado>();

        // Column of each search field that has text -> that text.
        protected abstract DataTable Buscar(Dictionary<string, string> filtros);

        // Shows the search dialog; returns the CampoID of the chosen row, or null when cancelled.
        public int? Mostrar()
        {
            using (Form dialogo = new Form { Text = Titulo, ClientSize = new Size(640, 460), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, ShowInTaskbar = false })
            {
                ToolTip ayuda = new ToolTip();
                TableLayoutPanel filtros = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
                filtros.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                filtros.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                List<TextBox> cajas = new List<TextBox>();
                foreach (PGCampoBusqueda campo in CamposBusqueda)
                {
                    TextBox caja = new TextBox { Name = campo.Campo, Text = campo.ValorInicial, Dock = DockStyle.Fill };
                    ayuda.SetToolTip(caja, campo.Descripcion);
                    filtros.Controls.Add(new Label { Text = campo.Etiqueta, AutoSize = true, Anchor = AnchorStyles.Left });
                    filtros.Controls.Add(caja);
                    cajas.Add(caja);
                }
                DataGridView resultados = new DataGridView
                {
                    Name = "Resultados", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                    AutoGenerateColumns = false, RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                };
                foreach (PGCampoResultado columna in CamposResultado)
                    resultados.Columns.Add(new DataGridViewTextBoxColumn { Name = columna.Campo, DataPropertyName = columna.Campo, HeaderText = columna.Titulo, Visible = columna.Visible });
                Button buscar = new Button { Name = "Buscar", Text = "Buscar" };
                Button aceptar = new Button { Name = "Aceptar", Text = "Aceptar" };
                Button cancelar = new Button { Name = "Cancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };
                FlowLayoutPanel pie = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                pie.Controls.AddRange(new Control[] { cancelar, aceptar, buscar });
                Label descripcion = new Label { Text = Descripcion, Dock = DockStyle.Top, Height = 28, Padding = new Padding(6, 0, 0, 0), TextAlign = ContentAlignment.MiddleLeft };
                dialogo.Controls.AddRange(new Control[] { resultados, filtros, descripcion, pie });
                dialogo.AcceptButton = aceptar;
                dialogo.CancelButton = cancelar;

                Action lanzar = () =>
                {
                    try
                    {
                        resultados.DataSource = Buscar(cajas.Where(c => c.Text.Trim().Length > 0).ToDictionary(c => c.Name, c => c.Text.Trim()));
                    }
                    catch (Exception ex)
                    {
                        PGMessageBox.Avisar(ex.Message, Titulo);
                    }
                };
                dialogo.Load += (s, e) => lanzar();
                buscar.Click += (s, e) => lanzar();
                // With nothing chosen yet, Aceptar (and so the Enter key) searches instead of closing.
                aceptar.Click += (s, e) =>
                {
                    if (resultados.CurrentRow == null)
                        lanzar();
                    else
                        dialogo.DialogResult = DialogResult.OK;
                };
                resultados.CellDoubleClick += (s, e) =>
                {
                    if (e.RowIndex >= 0)
                        dialogo.DialogResult = DialogResult.OK;
                };
                if (dialogo.ShowDialog() != DialogResult.OK)
                    return null;
                return Convert.ToInt32(((DataRowView)resultados.CurrentRow.DataBoundItem)[CampoID]);
            }
        }
    }

    public class PGConfigBuscadorSQL : PGConfigBuscador
    {
        private readonly string _Tabla;

        public PGConfigBuscadorSQL(string tabla)
        {
            _Tabla = tabla;
        }

        // SELECT [cols] FROM [tabla] WHERE LOWER([campo]) LIKE LOWER(@p0) AND ..., each text as a parameter.
        protected override DataTable Buscar(Dictionary<string, string> filtros)
        {
            using (DbConnection conexion = ConexionSql.DesdeConfiguracion())
            using (DbCommand comando = conexion.CreateCommand())
            {
                conexion.Open();
                List<string> condiciones = new List<string>();
                foreach (KeyValuePair<string, string> filtro in filtros)
                {
                    DbParameter parametro = comando.CreateParameter();
                    parametro.ParameterName = "@p" + comando.Parameters.Count;
                    parametro.Value = "%" + filtro.Value + "%";
                    comando.Parameters.Add(parametro);
                    condiciones.Add("LOWER([" + filtro.Key + "]) LIKE LOWER(" + parametro.ParameterName + ")");
                }
                List<string> columnas = CamposResultado.Select(c => c.Campo).Union(new[] { CampoID }).ToList();
                PGCampoResultado orden = CamposResultado.FirstOrDefault(c => c.Visible);
                comando.CommandText = "SELECT [" + string.Join("], [", columnas) + "] FROM [" + _Tabla + "]"
                    + (condiciones.Count > 0 ? " WHERE " + string.Join(" AND ", condiciones) : "")
                    + (orden != null ? " ORDER BY [" + orden.Campo + "]" : "");
                DataTable tabla = new DataTable();
                using (DbDataReader lector = comando.ExecuteReader())
                {
                    for (int i = 0; i < lector.FieldCount; i++)
                        tabla.Columns.Add(lector.GetName(i), lector.GetFieldType(i));
                    while (lector.Read())
                    {
                        object[] fila = new object[lector.FieldCount];
                        lector.GetValues(fila);
                        tabla.Rows.Add(fila);
                    }
                }
                return tabla;
            }
        }
    }
}
