namespace IPSLAMonitor.Properties
{
    /// <summary>
    /// The images and icons of Resources.resx, looked up by name.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("IPSLAMonitor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap btn_mrkt_moreTool
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_mrkt_moreTool", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_mrkt_moreTool_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_mrkt_moreTool_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_analyze
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_analyze", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_analyze_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_analyze_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_collapsed
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_collapsed", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_collapsed_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_collapsed_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_expanded
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_expanded", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_expanded_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_expanded_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap error
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("error", resourceCulture); }
        }

        internal static System.Drawing.Bitmap error_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("error_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gray_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gray_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gray_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gray_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap green_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("green_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap green_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("green_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap inner_background_middle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("inner_background_middle", resourceCulture); }
        }

        internal static System.Drawing.Bitmap loading
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo_valtemex
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_valtemex", resourceCulture); }
        }

        internal static System.Drawing.Bitmap red_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("red_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap red_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("red_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap scroll_full
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scroll_full", resourceCulture); }
        }

        internal static System.Drawing.Icon sw_status_icon_gray
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("sw_status_icon_gray", resourceCulture); }
        }

        internal static System.Drawing.Icon sw_status_icon_green
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("sw_status_icon_green", resourceCulture); }
        }

        internal static System.Drawing.Icon sw_status_icon_red
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("sw_status_icon_red", resourceCulture); }
        }

        internal static System.Drawing.Icon sw_status_icon_yellow
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("sw_status_icon_yellow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_close", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_close_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_close_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_help", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_help_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_help_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_min
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_min", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_min_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_min_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_settings
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_settings", resourceCulture); }
        }

        internal static System.Drawing.Bitmap title_buttons_settings_mo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_buttons_settings_mo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap yellow_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("yellow_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap yellow_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("yellow_32x32", resourceCulture); }
        }
    }
}
