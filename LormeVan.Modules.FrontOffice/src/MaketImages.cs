/*
 * Loads table bitmaps for the floor plan from the assembly's embedded MaketImages resources
 * through a single ResourceManager. The manager is created lazily on first access and reused
 * afterwards.
 */
namespace LormeVan.Modules.FrontOffice
{
    /// <summary>
    /// Изображения столов плана зала (ресурсы MaketImages.resx)
    /// </summary>
    internal class MaketImages
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name of this assembly, or the
                    // lookups below cannot find the bitmaps.
                    resourceMan = new global::System.Resources.ResourceManager("LormeVan.Modules.FrontOffice.MaketImages", typeof(MaketImages).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Стол на 4 места, квадратный, белый
        /// </summary>
        internal static global::System.Drawing.Bitmap TableMaket_SquareSeat4White
        {
            get
            {
                // GetObject returns null for a name missing from the resource set, and the cast
                // then yields null, so the property returns null rather than throwing.
                object obj = ResourceManager.GetObject("TableMaket_SquareSeat4White");
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
