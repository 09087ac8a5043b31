namespace GARVIREL.Properties {

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("GARVIREL.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap _0 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_0")));
            }
        }

        internal static System.Drawing.Bitmap col {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("col")));
            }
        }
    }
}
