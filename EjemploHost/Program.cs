// Example host: does the host application's part for this plug-in and no more. It lists the
// module's screens and opens one only past the host's licence check, which refuses this module.
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PGNucleo;

namespace EjemploHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The host application runs in Spanish, whatever the machine's locale.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            PGModulo modulo = new Modulo_GestionCalendarios.Modulo_GestionCalendarios();
            Form principal = new Form { Text = modulo.Nombre, ClientSize = new Size(720, 360) };
            Label aviso = new Label { Dock = DockStyle.Bottom, Height = 40, ForeColor = Color.DarkRed, Name = "Aviso" };
            ListView lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, SmallImageList = new ImageList { ImageSize = new Size(32, 32) } };
            lista.Columns.Add("Apartado", 160);
            lista.Columns.Add("Descripción", 540);
            foreach (PGApartado apartado in modulo.Apartados)
            {
                lista.SmallImageList.Images.Add(apartado.Imagen);
                lista.Items.Add(new ListViewItem(new[] { apartado.Nombre, apartado.Descripcion }, lista.SmallImageList.Images.Count - 1) { Tag = apartado });
            }
            lista.ItemActivate += (s, e) =>
            {
                if (!PGLicencia.Comprobar(modulo))
                    aviso.Text = "Licencia requerida: el módulo «" + modulo.Nombre + "» no tiene licencia y no se puede abrir.";
                else
                    ((PGApartado)lista.SelectedItems[0].Tag).AbrirVentana();
            };
            Label cabecera = new Label { Dock = DockStyle.Top, Height = 48, Image = modulo.Imagen, ImageAlign = ContentAlignment.MiddleLeft, Padding = new Padding(40, 0, 0, 0), Text = modulo.Nombre + " — " + modulo.Descripcion };
            principal.Controls.AddRange(new Control[] { lista, cabecera, aviso });
            Application.Run(principal);
        }
    }
}
