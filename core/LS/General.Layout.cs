namespace LS
{
    public static partial class General
    {
        /// <summary>Height in pixels of the fixed top bar (TopBar.css: an 88px frame over a 2px divider); the
        /// stylesheets and pages place the content, menu bars and side menus below it by this value.</summary>
        public static int GetMenuHeight()
        {
            return 90;
        }

        /// <summary>Width in pixels of the left navigation (Navigation.css sizes its panel, links and zoom box
        /// from it); the pages start their content and fixed bars to the right of it.</summary>
        public static int GetNavigationLeftWidth()
        {
            return 240;
        }
    }
}
