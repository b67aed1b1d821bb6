/*
 * Serves the widget's images by key from an embedded resource set in this assembly. One static
 * ResourceManager is created on first use of the type, and every property is a read-only lookup
 * through it that casts the result to Bitmap, so no call order is needed and no state other than
 * the manager is kept. A key with no entry gives null, and an entry of another type throws
 * InvalidCastException at the cast.
 */
using System.Drawing;
using System.Resources;

namespace eNet.Resources
{
    /// <summary>
    /// The widget's images, one property per image eNMWidget reads (eNMWidget.resx).
    /// </summary>
    internal class eNMWidget
    {
        /// <summary>
        /// The base name must match an embedded .resources name in the assembly that holds
        /// eNMWidget. If no such set is found, the first property read throws
        /// MissingManifestResourceException rather than returning null. Lookups pass no culture, so
        /// the current UI culture decides which satellite set is tried before the neutral one.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager("eNet.Resources.eNMWidget", typeof(eNMWidget).Assembly);

        /// <summary>
        /// Each getter's string must equal the key in the resource set, not just the property name;
        /// renaming one without the other leaves the property returning null. For example, reading
        /// Animation3 calls GetObject("Animation3") and casts whatever that entry holds.
        /// </summary>
        internal static Bitmap Animation1 { get { return (Bitmap)resourceMan.GetObject("Animation1"); } }
        internal static Bitmap Animation2 { get { return (Bitmap)resourceMan.GetObject("Animation2"); } }
        internal static Bitmap Animation3 { get { return (Bitmap)resourceMan.GetObject("Animation3"); } }
        internal static Bitmap Animation4 { get { return (Bitmap)resourceMan.GetObject("Animation4"); } }
        internal static Bitmap Animation5 { get { return (Bitmap)resourceMan.GetObject("Animation5"); } }
        internal static Bitmap Animation6 { get { return (Bitmap)resourceMan.GetObject("Animation6"); } }
        internal static Bitmap Animation7 { get { return (Bitmap)resourceMan.GetObject("Animation7"); } }
        internal static Bitmap Animation8 { get { return (Bitmap)resourceMan.GetObject("Animation8"); } }
        internal static Bitmap Animation9 { get { return (Bitmap)resourceMan.GetObject("Animation9"); } }
        internal static Bitmap Animation10 { get { return (Bitmap)resourceMan.GetObject("Animation10"); } }
        internal static Bitmap Animation11 { get { return (Bitmap)resourceMan.GetObject("Animation11"); } }
        internal static Bitmap Animation12 { get { return (Bitmap)resourceMan.GetObject("Animation12"); } }
        internal static Bitmap Animation13 { get { return (Bitmap)resourceMan.GetObject("Animation13"); } }
        internal static Bitmap Animation14 { get { return (Bitmap)resourceMan.GetObject("Animation14"); } }
        internal static Bitmap Animation15 { get { return (Bitmap)resourceMan.GetObject("Animation15"); } }
        /// <summary>
        /// Like the numbered keys above, each read makes its own GetObject call, and nothing is
        /// stored in this class between reads.
        /// </summary>
        internal static Bitmap BG_Disable { get { return (Bitmap)resourceMan.GetObject("BG_Disable"); } }
        internal static Bitmap BG_Enable { get { return (Bitmap)resourceMan.GetObject("BG_Enable"); } }
        internal static Bitmap CA { get { return (Bitmap)resourceMan.GetObject("CA"); } }
        internal static Bitmap CL_D { get { return (Bitmap)resourceMan.GetObject("CL_D"); } }
        internal static Bitmap CL_H { get { return (Bitmap)resourceMan.GetObject("CL_H"); } }
        internal static Bitmap CL_N { get { return (Bitmap)resourceMan.GetObject("CL_N"); } }
        internal static Bitmap CL_P { get { return (Bitmap)resourceMan.GetObject("CL_P"); } }
        internal static Bitmap CM_D { get { return (Bitmap)resourceMan.GetObject("CM_D"); } }
        internal static Bitmap CM_H { get { return (Bitmap)resourceMan.GetObject("CM_H"); } }
        internal static Bitmap CM_N { get { return (Bitmap)resourceMan.GetObject("CM_N"); } }
        internal static Bitmap CM_P { get { return (Bitmap)resourceMan.GetObject("CM_P"); } }
        internal static Bitmap CR_D { get { return (Bitmap)resourceMan.GetObject("CR_D"); } }
        internal static Bitmap CR_H { get { return (Bitmap)resourceMan.GetObject("CR_H"); } }
        internal static Bitmap CR_N { get { return (Bitmap)resourceMan.GetObject("CR_N"); } }
        internal static Bitmap CR_P { get { return (Bitmap)resourceMan.GetObject("CR_P"); } }
        internal static Bitmap IconConnect { get { return (Bitmap)resourceMan.GetObject("IconConnect"); } }
        internal static Bitmap IconDisable { get { return (Bitmap)resourceMan.GetObject("IconDisable"); } }
        internal static Bitmap IconDisconnect { get { return (Bitmap)resourceMan.GetObject("IconDisconnect"); } }
        internal static Bitmap IconShadow { get { return (Bitmap)resourceMan.GetObject("IconShadow"); } }
        /// <summary>
        /// Signal01 to Signal06 are six separate keys with two-digit numbers. Code that picks one
        /// by number must map to the exact name, since a lookup of "Signal1" would not match and
        /// would give null.
        /// </summary>
        internal static Bitmap Signal01 { get { return (Bitmap)resourceMan.GetObject("Signal01"); } }
        internal static Bitmap Signal02 { get { return (Bitmap)resourceMan.GetObject("Signal02"); } }
        internal static Bitmap Signal03 { get { return (Bitmap)resourceMan.GetObject("Signal03"); } }
        internal static Bitmap Signal04 { get { return (Bitmap)resourceMan.GetObject("Signal04"); } }
        internal static Bitmap Signal05 { get { return (Bitmap)resourceMan.GetObject("Signal05"); } }
        internal static Bitmap Signal06 { get { return (Bitmap)resourceMan.GetObject("Signal06"); } }
    }
}
