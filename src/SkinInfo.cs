/*
 * Process-wide skin colors held in static fields; each stays Color.Empty until assigned, and all
 * code in the process sees the same values.
 */
using System;
using System.Drawing;

namespace AVFunnySpace
{
    /// <summary>
    /// Colors of the applied skin
    /// </summary>
    public static class SkinInfo
    {
        public static Color EditBoxForeColor;
        public static Color EditBoxBackColor;
        public static Color ListsTextColor;
        public static Color GrayTextColor;
        public static Color SelItemBkgColor;
        public static Color WindowColor;
        public static Color BtnHighLightColor;
        public static Color ActiveCaptionColor;
    }
}
