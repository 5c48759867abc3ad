namespace EDITOR.Properties {
    // The images of the editor form (Bordo: the strip left of the grid), from Properties/Resources.resx.
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("EDITOR.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Bordo {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Bordo"); }
        }
    }
}
