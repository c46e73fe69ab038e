// Small working replacement of the maker's DentalConfig library.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DentalConfig
{
    public static class SolverenSystemHelper
    {
        /// <summary>
        /// The screen's horizontal and vertical DPI; 96 when the screen cannot be asked.
        /// </summary>
        public static void GetDPISettings(out double dpiX, out double dpiY)
        {
            try
            {
                using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    dpiX = graphics.DpiX;
                    dpiY = graphics.DpiY;
                }
            }
            catch (Exception)
            {
                dpiX = 96;
                dpiY = 96;
            }
        }
    }

    public static class DesignTimeHelper
    {
        /// <summary>
        /// True while a forms designer hosts the controls.
        /// </summary>
        public static bool IsInDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
