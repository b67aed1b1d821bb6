/*
 * Serves the plug-in's images by key from a second embedded resource set, separate from the
 * widget's, through one static ResourceManager and read-only properties that each look up one
 * entry and cast it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace eNet.Resources
{
    /// <summary>
    /// The plug-in's images, one property per image eNetPlugin reads (eNetPluginCommonResources.resx).
    /// </summary>
    internal class eNetPluginCommonResources
    {
        /// <summary>
        /// The manager is shared by all properties and created once when the type is first used.
        /// Its base name differs from the widget set's, so the same key in both sets refers to two
        /// independent entries.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager("eNet.Resources.eNetPluginCommonResources", typeof(eNetPluginCommonResources).Assembly);

        internal static Bitmap AppIcon { get { return (Bitmap)resourceMan.GetObject("AppIcon"); } }
        internal static Bitmap AppHoverTextImage { get { return (Bitmap)resourceMan.GetObject("AppHoverTextImage"); } }
        internal static Bitmap AppFormImage { get { return (Bitmap)resourceMan.GetObject("AppFormImage"); } }
        internal static Bitmap AppFormImageDisconnected { get { return (Bitmap)resourceMan.GetObject("AppFormImageDisconnected"); } }
        internal static Bitmap AppFormImageDisabled { get { return (Bitmap)resourceMan.GetObject("AppFormImageDisabled"); } }
        internal static Bitmap AppFormTextImage { get { return (Bitmap)resourceMan.GetObject("AppFormTextImage"); } }
        /// <summary>
        /// eNetConnected, eNetDisconnected and eNetDisabled are three unrelated lookups; any choice
        /// among them by state is made by the caller, not here.
        /// </summary>
        internal static Bitmap eNetConnected { get { return (Bitmap)resourceMan.GetObject("eNetConnected"); } }
        internal static Bitmap eNetDisconnected { get { return (Bitmap)resourceMan.GetObject("eNetDisconnected"); } }
        internal static Bitmap eNetDisabled { get { return (Bitmap)resourceMan.GetObject("eNetDisabled"); } }
        /// <summary>
        /// Icon1 to Icon3 each have four keys with the suffixes _Disabled, _Normal, _Hovered and
        /// _Pressed. Every key is read on its own call, so a missing entry gives null for that
        /// property alone while the others still load.
        /// </summary>
        internal static Bitmap Icon1_Disabled { get { return (Bitmap)resourceMan.GetObject("Icon1_Disabled"); } }
        internal static Bitmap Icon1_Normal { get { return (Bitmap)resourceMan.GetObject("Icon1_Normal"); } }
        internal static Bitmap Icon1_Hovered { get { return (Bitmap)resourceMan.GetObject("Icon1_Hovered"); } }
        internal static Bitmap Icon1_Pressed { get { return (Bitmap)resourceMan.GetObject("Icon1_Pressed"); } }
        internal static Bitmap Icon2_Disabled { get { return (Bitmap)resourceMan.GetObject("Icon2_Disabled"); } }
        internal static Bitmap Icon2_Normal { get { return (Bitmap)resourceMan.GetObject("Icon2_Normal"); } }
        internal static Bitmap Icon2_Hovered { get { return (Bitmap)resourceMan.GetObject("Icon2_Hovered"); } }
        internal static Bitmap Icon2_Pressed { get { return (Bitmap)resourceMan.GetObject("Icon2_Pressed"); } }
        internal static Bitmap Icon3_Disabled { get { return (Bitmap)resourceMan.GetObject("Icon3_Disabled"); } }
        internal static Bitmap Icon3_Normal { get { return (Bitmap)resourceMan.GetObject("Icon3_Normal"); } }
        internal static Bitmap Icon3_Hovered { get { return (Bitmap)resourceMan.GetObject("Icon3_Hovered"); } }
        internal static Bitmap Icon3_Pressed { get { return (Bitmap)resourceMan.GetObject("Icon3_Pressed"); } }
    }
}
