/*
 * Reads the program's embedded resources by name through one shared ResourceManager bound to this
 * assembly. BLOCK_LOGO-style accessors such as BMP_LOGO look up the object on every read and cast
 * it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace AnyWeblock.Properties {
    /// <summary>
    /// The program's own resources from Resources.resx.
    /// </summary>
    internal static class Resources {
        private static readonly ResourceManager resourceManager =
            new ResourceManager( "AnyWeblock.Properties.Resources", typeof( Resources ).Assembly );

        internal static Bitmap BMP_LOGO {
            get { return ( Bitmap )resourceManager.GetObject( "BMP_LOGO" ); }
        }
    }
}
