//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (the form of the generated
// ResXFileCodeGenerator class). The images are blank placeholders.
//------------------------------------------------------------------------------

namespace CalendarTray.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources() { }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CalendarTray.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap BackColor => (Bitmap)ResourceManager.GetObject("BackColor");

        internal static Bitmap buying_car => (Bitmap)ResourceManager.GetObject("buying_car");

        internal static Bitmap cancel_data => (Bitmap)ResourceManager.GetObject("cancel_data");

        internal static Bitmap celebration => (Bitmap)ResourceManager.GetObject("celebration");

        internal static Bitmap change_color => (Bitmap)ResourceManager.GetObject("change_color");

        internal static Bitmap delete => (Bitmap)ResourceManager.GetObject("delete");

        internal static Bitmap email_resend => (Bitmap)ResourceManager.GetObject("email_resend");

        internal static Bitmap gear => (Bitmap)ResourceManager.GetObject("gear");

        internal static Bitmap help2 => (Bitmap)ResourceManager.GetObject("help2");

        internal static Bitmap home => (Bitmap)ResourceManager.GetObject("home");

        internal static Bitmap image_delete => (Bitmap)ResourceManager.GetObject("image_delete");

        internal static Bitmap image_new => (Bitmap)ResourceManager.GetObject("image_new");

        internal static Bitmap import => (Bitmap)ResourceManager.GetObject("import");

        internal static Bitmap info => (Bitmap)ResourceManager.GetObject("info");

        internal static Bitmap left => (Bitmap)ResourceManager.GetObject("left");

        internal static Bitmap maintenance => (Bitmap)ResourceManager.GetObject("maintenance");

        internal static Bitmap modify_mode => (Bitmap)ResourceManager.GetObject("modify_mode");

        internal static Bitmap open => (Bitmap)ResourceManager.GetObject("open");

        internal static Bitmap pdf => (Bitmap)ResourceManager.GetObject("pdf");

        internal static Bitmap rec_save => (Bitmap)ResourceManager.GetObject("rec_save");

        internal static Bitmap rec_save_group => (Bitmap)ResourceManager.GetObject("rec_save_group");

        internal static Bitmap right => (Bitmap)ResourceManager.GetObject("right");

        internal static Bitmap satirozas => (Bitmap)ResourceManager.GetObject("satirozas");

        internal static Bitmap unaccounted => (Bitmap)ResourceManager.GetObject("unaccounted");

        internal static Bitmap version_icon => (Bitmap)ResourceManager.GetObject("version_icon");
    }
}
