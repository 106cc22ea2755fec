/*
 * Gives typed access to the bitmaps stored in the assembly's BelnoVio.res_images resources. Every
 * property fetches its image by name through one ResourceManager, which is created on first use
 * and then shared, and casts the result to Bitmap. resourceCulture is never assigned here, so the
 * lookups pass null and the manager uses the current UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BelnoVio
{
    /// <summary>
    /// The program's images (res_images.resx); the art is missing, each stands as a blank placeholder.
    /// </summary>
    internal class res_images
    {
        /// <summary>
        /// Stays null until the ResourceManager getter first runs; every image property reads it
        /// through that getter.
        /// </summary>
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the name of the embedded resources; the manager is
                // built once and reused by all later calls.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("BelnoVio.res_images", typeof(res_images).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap Camembert_32
        {
            // A name missing from the resources gives null from GetObject and the cast leaves it
            // null, while a resource of another type makes the cast throw.
            get { return (Bitmap)ResourceManager.GetObject("Camembert_32", resourceCulture); }
        }

        internal static Bitmap Database_Add_24
        {
            get { return (Bitmap)ResourceManager.GetObject("Database_Add_24", resourceCulture); }
        }

        internal static Bitmap Document_24
        {
            get { return (Bitmap)ResourceManager.GetObject("Document_24", resourceCulture); }
        }

        internal static Bitmap Document_32
        {
            get { return (Bitmap)ResourceManager.GetObject("Document_32", resourceCulture); }
        }

        internal static Bitmap Money_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("Money_32x32", resourceCulture); }
        }

        internal static Bitmap advanced_32
        {
            get { return (Bitmap)ResourceManager.GetObject("advanced_32", resourceCulture); }
        }

        internal static Bitmap back_32
        {
            get { return (Bitmap)ResourceManager.GetObject("back_32", resourceCulture); }
        }

        internal static Bitmap exit
        {
            get { return (Bitmap)ResourceManager.GetObject("exit", resourceCulture); }
        }

        internal static Bitmap filesaveas_32
        {
            get { return (Bitmap)ResourceManager.GetObject("filesaveas_32", resourceCulture); }
        }

        internal static Bitmap fon_black
        {
            get { return (Bitmap)ResourceManager.GetObject("fon_black", resourceCulture); }
        }

        internal static Bitmap fon_blue
        {
            get { return (Bitmap)ResourceManager.GetObject("fon_blue", resourceCulture); }
        }

        internal static Bitmap fon_darkblue
        {
            get { return (Bitmap)ResourceManager.GetObject("fon_darkblue", resourceCulture); }
        }

        internal static Bitmap next_32
        {
            get { return (Bitmap)ResourceManager.GetObject("next_32", resourceCulture); }
        }

        internal static Bitmap printer_paper_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("printer_paper_32x32", resourceCulture); }
        }

        internal static Bitmap users
        {
            get { return (Bitmap)ResourceManager.GetObject("users", resourceCulture); }
        }
    }
}
