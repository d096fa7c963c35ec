//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (the form of the generated
// ResXFileCodeGenerator class). The images are blank placeholders.
//------------------------------------------------------------------------------

namespace CalendarTray.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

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

        internal static Bitmap BackColor => (Bitmap)ResourceManager.GetObject("BackColor", resourceCulture);

        internal static Bitmap buying_car => (Bitmap)ResourceManager.GetObject("buying_car", resourceCulture);

        internal static Bitmap cancel_data => (Bitmap)ResourceManager.GetObject("cancel_data", resourceCulture);

        internal static Bitmap celebration => (Bitmap)ResourceManager.GetObject("celebration", resourceCulture);

        internal static Bitmap change_color => (Bitmap)ResourceManager.GetObject("change_color", resourceCulture);

        internal static Bitmap delete => (Bitmap)ResourceManager.GetObject("delete", resourceCulture);

        internal static Bitmap email_resend => (Bitmap)ResourceManager.GetObject("email_resend", resourceCulture);

        internal static Bitmap gear => (Bitmap)ResourceManager.GetObject("gear", resourceCulture);

        internal static Bitmap help2 => (Bitmap)ResourceManager.GetObject("help2", resourceCulture);

        internal static Bitmap home => (Bitmap)ResourceManager.GetObject("home", resourceCulture);

        internal static Bitmap image_delete => (Bitmap)ResourceManager.GetObject("image_delete", resourceCulture);

        internal static Bitmap image_new => (Bitmap)ResourceManager.GetObject("image_new", resourceCulture);

        internal static Bitmap import => (Bitmap)ResourceManager.GetObject("import", resourceCulture);

        internal static Bitmap info => (Bitmap)ResourceManager.GetObject("info", resourceCulture);

        internal static Bitmap left => (Bitmap)ResourceManager.GetObject("left", resourceCulture);

        internal static Bitmap maintenance => (Bitmap)ResourceManager.GetObject("maintenance", resourceCulture);

        internal static Bitmap modify_mode => (Bitmap)ResourceManager.GetObject("modify_mode", resourceCulture);

        internal static Bitmap open => (Bitmap)ResourceManager.GetObject("open", resourceCulture);

        internal static Bitmap pdf => (Bitmap)ResourceManager.GetObject("pdf", resourceCulture);

        internal static Bitmap rec_save => (Bitmap)ResourceManager.GetObject("rec_save", resourceCulture);

        internal static Bitmap rec_save_group => (Bitmap)ResourceManager.GetObject("rec_save_group", resourceCulture);

        internal static Bitmap right => (Bitmap)ResourceManager.GetObject("right", resourceCulture);

        internal static Bitmap satirozas => (Bitmap)ResourceManager.GetObject("satirozas", resourceCulture);

        internal static Bitmap unaccounted => (Bitmap)ResourceManager.GetObject("unaccounted", resourceCulture);

        internal static Bitmap version_icon => (Bitmap)ResourceManager.GetObject("version_icon", resourceCulture);
    }
}
