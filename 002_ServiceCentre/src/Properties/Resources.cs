/*
 * Supplies the images for the screens' toolbar buttons, each through its own static property.
 */
using System.Drawing;

namespace ServiceCentre.Properties
{
    /// <summary>
    /// The toolbar images of the screens. The image files are not part of the sources, so each
    /// is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A new 16 by 16 bitmap is created on every call and nothing is cached. As a result, each
        /// property read returns a separate Image object.
        /// </summary>
        private static Image blank() { return new Bitmap(16, 16); }

        /// <summary>
        /// Every property calls blank(), so reading _01 twice yields two different bitmaps, not one
        /// shared image. The property names are used as they stand.
        /// </summary>
        internal static Image _01 { get { return blank(); } }
        internal static Image _25 { get { return blank(); } }
        internal static Image _26 { get { return blank(); } }
        internal static Image _27 { get { return blank(); } }
        internal static Image AddTable { get { return blank(); } }
        internal static Image Calendar_schedule { get { return blank(); } }
        internal static Image Comment { get { return blank(); } }
        internal static Image DataContainer_MoveNext { get { return blank(); } }
        internal static Image Delete { get { return blank(); } }
        internal static Image Document { get { return blank(); } }
        internal static Image Edit_UndoHS { get { return blank(); } }
        internal static Image Find { get { return blank(); } }
        internal static Image Find1 { get { return blank(); } }
        internal static Image FindHS { get { return blank(); } }
        internal static Image Options { get { return blank(); } }
        internal static Image printer { get { return blank(); } }
        internal static Image refresh_16x161 { get { return blank(); } }
        internal static Image Save { get { return blank(); } }
        internal static Image search { get { return blank(); } }
        internal static Image Send_MMS { get { return blank(); } }
    }
}
