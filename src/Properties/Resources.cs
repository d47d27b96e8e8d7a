/*
 * Gives typed access to images embedded in the assembly under the base name
 * EldaVio.Properties.Resources.
 */
using System.Drawing;
using System.Resources;

namespace EldaVio.Properties
{
    /// <summary>The program's shared toolbar images (Resources.resx).</summary>
    internal class Resources
    {
        /// <summary>
        /// GetObject returns null for a name that is not in the resources, and the cast then yields
        /// null rather than throwing.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("EldaVio.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap tsbInsert_Image { get { return (Bitmap)resourceManager.GetObject("tsbInsert_Image"); } }
        internal static Bitmap tsbUpdate_Image { get { return (Bitmap)resourceManager.GetObject("tsbUpdate_Image"); } }
        internal static Bitmap tsbDelete_Image { get { return (Bitmap)resourceManager.GetObject("tsbDelete_Image"); } }
        internal static Bitmap tsbExit_Image { get { return (Bitmap)resourceManager.GetObject("tsbExit_Image"); } }
        internal static Bitmap file_excel { get { return (Bitmap)resourceManager.GetObject("file_excel"); } }
    }
}
