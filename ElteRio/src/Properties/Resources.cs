/*
 * Gives typed access to bitmaps embedded in the assembly under the base name
 * ElteRio.Properties.Resources. One ResourceManager is created on first use and reused. Each
 * property passes its own name to Image, which fetches the object and casts it to Bitmap.
 */
namespace ElteRio.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Every image lookup below goes through this manager.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first access and then kept for all later calls.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElteRio.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Shared by every property, so the lookup and the cast live in one place.
        /// </summary>
        private static global::System.Drawing.Bitmap Image(string name)
        {
            // GetObject returns null for an unknown name, so a missing image gives null. A
            // resource that is not a Bitmap makes the cast throw.
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        /// <summary>
        /// Each property looks its image up again on every read, using the property's own name as
        /// the key, so renaming a property without renaming the resource returns null.
        /// </summary>
        internal static global::System.Drawing.Bitmap add { get { return Image("add"); } }
        internal static global::System.Drawing.Bitmap animationEffect { get { return Image("animationEffect"); } }
        /// <summary>
        /// Several images come as pairs, a plain name and a _sel name, such as animationEffect and
        /// animationEffect_sel. Both halves are fetched separately.
        /// </summary>
        internal static global::System.Drawing.Bitmap animationEffect_sel { get { return Image("animationEffect_sel"); } }
        internal static global::System.Drawing.Bitmap BackImage { get { return Image("BackImage"); } }
        internal static global::System.Drawing.Bitmap ButtomCenter { get { return Image("ButtomCenter"); } }
        internal static global::System.Drawing.Bitmap clear_16 { get { return Image("clear_16"); } }
        internal static global::System.Drawing.Bitmap delete { get { return Image("delete"); } }
        /// <summary>
        /// device_control, media_control and video_control each come in move, no and sel forms.
        /// </summary>
        internal static global::System.Drawing.Bitmap device_control_move { get { return Image("device_control_move"); } }
        internal static global::System.Drawing.Bitmap device_control_no { get { return Image("device_control_no"); } }
        internal static global::System.Drawing.Bitmap device_control_sel { get { return Image("device_control_sel"); } }
        internal static global::System.Drawing.Bitmap DeviceLarge { get { return Image("DeviceLarge"); } }
        internal static global::System.Drawing.Bitmap edit { get { return Image("edit"); } }
        internal static global::System.Drawing.Bitmap function1 { get { return Image("function1"); } }
        internal static global::System.Drawing.Bitmap Last { get { return Image("Last"); } }
        internal static global::System.Drawing.Bitmap LeftButtom { get { return Image("LeftButtom"); } }
        internal static global::System.Drawing.Bitmap listMode { get { return Image("listMode"); } }
        internal static global::System.Drawing.Bitmap loop { get { return Image("loop"); } }
        internal static global::System.Drawing.Bitmap magnifier { get { return Image("magnifier"); } }
        internal static global::System.Drawing.Bitmap media_control_move { get { return Image("media_control_move"); } }
        internal static global::System.Drawing.Bitmap media_control_no { get { return Image("media_control_no"); } }
        internal static global::System.Drawing.Bitmap media_control_sel { get { return Image("media_control_sel"); } }
        internal static global::System.Drawing.Bitmap next { get { return Image("next"); } }
        internal static global::System.Drawing.Bitmap order { get { return Image("order"); } }
        internal static global::System.Drawing.Bitmap pause { get { return Image("pause"); } }
        internal static global::System.Drawing.Bitmap play { get { return Image("play"); } }
        internal static global::System.Drawing.Bitmap playback { get { return Image("playback"); } }
        internal static global::System.Drawing.Bitmap PlayControl { get { return Image("PlayControl"); } }
        internal static global::System.Drawing.Bitmap PlayControl_sel { get { return Image("PlayControl_sel"); } }
        internal static global::System.Drawing.Bitmap playText { get { return Image("playText"); } }
        internal static global::System.Drawing.Bitmap playText_sel { get { return Image("playText_sel"); } }
        internal static global::System.Drawing.Bitmap plus { get { return Image("plus"); } }
        /// <summary>
        /// plus and plus_16 are separate resources with separate keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap plus_16 { get { return Image("plus_16"); } }
        internal static global::System.Drawing.Bitmap reduce { get { return Image("reduce"); } }
        /// <summary>
        /// The key is reflesh, as spelled, and must match the resource name exactly.
        /// </summary>
        internal static global::System.Drawing.Bitmap reflesh { get { return Image("reflesh"); } }
        internal static global::System.Drawing.Bitmap RightLine { get { return Image("RightLine"); } }
        internal static global::System.Drawing.Bitmap shuffle { get { return Image("shuffle"); } }
        internal static global::System.Drawing.Bitmap Sound { get { return Image("Sound"); } }
        internal static global::System.Drawing.Bitmap stop { get { return Image("stop"); } }
        internal static global::System.Drawing.Bitmap synchro { get { return Image("synchro"); } }
        internal static global::System.Drawing.Bitmap thumbnail { get { return Image("thumbnail"); } }
        internal static global::System.Drawing.Bitmap timingScheme { get { return Image("timingScheme"); } }
        /// <summary>
        /// timingScheme and timingScheme_sel form another plain and _sel pair.
        /// </summary>
        internal static global::System.Drawing.Bitmap timingScheme_sel { get { return Image("timingScheme_sel"); } }
        internal static global::System.Drawing.Bitmap TopLine { get { return Image("TopLine"); } }
        internal static global::System.Drawing.Bitmap trash { get { return Image("trash"); } }
        internal static global::System.Drawing.Bitmap update_32 { get { return Image("update_32"); } }
        internal static global::System.Drawing.Bitmap video_control_move { get { return Image("video_control_move"); } }
        internal static global::System.Drawing.Bitmap video_control_no { get { return Image("video_control_no"); } }
        internal static global::System.Drawing.Bitmap video_control_sel { get { return Image("video_control_sel"); } }
        internal static global::System.Drawing.Bitmap WindowSet { get { return Image("WindowSet"); } }
        /// <summary>
        /// WindowSet and WindowSet_sel form the last plain and _sel pair.
        /// </summary>
        internal static global::System.Drawing.Bitmap WindowSet_sel { get { return Image("WindowSet_sel"); } }
        internal static global::System.Drawing.Bitmap WriteLine { get { return Image("WriteLine"); } }
    }
}
