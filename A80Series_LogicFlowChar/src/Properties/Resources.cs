/*
 * Lazily creates one ResourceManager for the embedded
 * "A80Series_LogicFlowChar.Properties.Resources" resources of this assembly. Each bitmap property
 * is a named lookup through GetBitmap. A null Culture means the resource manager uses the current
 * UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace A80Series_LogicFlowChar.Properties
{
    /// <summary>
    /// Toolbar images, read from Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first use and then reused for every later lookup.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("A80Series_LogicFlowChar.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap GetBitmap(string name)
        {
            // GetObject returns null for an unknown name, and the cast throws if the stored object
            // is not a Bitmap.
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap Selection_Escape { get { return GetBitmap("Selection_Escape"); } }
        internal static Bitmap Connect { get { return GetBitmap("Connect"); } }
        internal static Bitmap Insert_comments { get { return GetBitmap("Insert_comments"); } }
        internal static Bitmap New { get { return GetBitmap("New"); } }
        internal static Bitmap Open { get { return GetBitmap("Open"); } }
        internal static Bitmap Save { get { return GetBitmap("Save"); } }
        internal static Bitmap SimuOff { get { return GetBitmap("SimuOff"); } }
        internal static Bitmap SimuOn { get { return GetBitmap("SimuOn"); } }
    }
}
