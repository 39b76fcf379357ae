// Stand-in for the shared library's images: blank 32x32 placeholders made in code.
using System.Drawing;

namespace PAComun.Properties
{
    public static class Resources
    {
        public static Image Apartado_Calendario
        {
            get { return new Bitmap(32, 32); }
        }

        public static Image Apartado_CalendarioGlobal
        {
            get { return new Bitmap(32, 32); }
        }

        public static Image Apartado_TipoDia
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
