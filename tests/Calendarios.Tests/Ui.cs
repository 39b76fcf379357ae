// Test helpers: every window lives on one UI thread, and the modal dialogs are answered as a person
// would, in the order queued; a dialog that no answer awaits is cancelled and fails the test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Calendarios.Tests
{
    static class Ui
    {
        static Form _Hilo;
        static readonly Queue<Action<Form>> _Respuestas = new Queue<Action<Form>>();
        static readonly List<string> _Inesperados = new List<string>();
        static DateTime _Desde = DateTime.MaxValue;
        static bool _Respondiendo;

        static Ui()
        {
            // The UI thread must not touch Ui's static fields before this constructor ends (it would
            // wait on the type's initialisation, which waits on it): the form is handed over after.
            var listo = new ManualResetEvent(false);
            Form formulario = null;
            var hilo = new Thread(() =>
            {
                formulario = new Form();
                IntPtr manejador = formulario.Handle; // creates the handle (CreateControl does not while hidden)
                var temporizador = new System.Windows.Forms.Timer { Interval = 100 };
                temporizador.Tick += (s, e) => ResponderDialogo();
                temporizador.Start();
                listo.Set();
                Application.Run();
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
            listo.WaitOne();
            _Hilo = formulario;
        }

        /// <summary>Runs the action on the UI thread; then every queued answer must have been used.</summary>
        public static void En(Action accion)
        {
            Exception error = null;
            _Hilo.Invoke((MethodInvoker)(() =>
            {
                try { accion(); }
                catch (Exception e) { error = e; }
            }));
            string pendientes = _Respuestas.Count > 0 ? _Respuestas.Count + " respuestas sin usar" : null;
            string inesperados = string.Join("; ", _Inesperados);
            _Respuestas.Clear();
            _Inesperados.Clear();
            if (error != null)
                throw new Exception(error.Message, error);
            if (pendientes != null || inesperados != "")
                throw new Exception("Diálogos: " + pendientes + " " + inesperados);
        }

        public static T En<T>(Func<T> funcion)
        {
            T resultado = default(T);
            En(() => { resultado = funcion(); });
            return resultado;
        }

        public static void Responder(params Action<Form>[] respuestas)
        {
            foreach (var r in respuestas)
                _Respuestas.Enqueue(r);
        }

        public static readonly Action<Form> Aceptar = f => ((Button)f.AcceptButton).PerformClick();
        public static readonly Action<Form> Cancelar = f => ((Button)f.CancelButton).PerformClick();

        /// <summary>Reads the dialog's text, then accepts it.</summary>
        public static Action<Form> Leer(List<string> textos) => f =>
        {
            textos.Add(string.Join(" ", Todos(f).Select(c => c.Text)));
            Aceptar(f);
        };

        public static string Recurso(string clave)
            => new ResourceManager("Modulo_GestionCalendarios.Properties.Resources", typeof(Modulo_GestionCalendarios.FEditarRegla).Assembly).GetString(clave);

        // Opens a screen's window through the call that the host makes past its licence check.
        public static PGNucleo.PGVentana Abrir(int id)
            => new Modulo_GestionCalendarios.Modulo_GestionCalendarios().Apartados.First(a => a.ID == id).AbrirVentana();

        public static T Buscar<T>(Control raiz, string nombre) where T : Control
            => raiz.Controls.Find(nombre, true).OfType<T>().First();

        public static IEnumerable<Control> Todos(Control raiz)
            => raiz.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c)));

        static void ResponderDialogo()
        {
            Form dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (_Respondiendo)
                return;
            if (dialogo == null)
            {
                _Desde = DateTime.MaxValue;
                return;
            }
            if (_Respuestas.Count > 0)
            {
                _Desde = DateTime.MaxValue;
                // Answered outside the Tick: Mono ticks no timer while one Tick runs, so a dialog
                // that the answer opens would wait for ever.
                Action<Form> respuesta = _Respuestas.Dequeue();
                _Respondiendo = true;
                dialogo.BeginInvoke((MethodInvoker)(() =>
                {
                    _Respondiendo = false;
                    try { respuesta(dialogo); }
                    catch (Exception e) { _Inesperados.Add("respuesta: " + e.Message); dialogo.Close(); }
                }));
            }
            else if (_Desde == DateTime.MaxValue)
                _Desde = DateTime.Now;
            else if (DateTime.Now - _Desde > TimeSpan.FromSeconds(5))
            {
                _Inesperados.Add("inesperado: " + dialogo.Text + " " + string.Join(" ", Todos(dialogo).Select(c => c.Text)));
                dialogo.Close();
            }
        }
    }
}
