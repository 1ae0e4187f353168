// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The skins' colours: every skin gives the system colours (DisabledControl is GrayText).
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    public static class CommonColors
    {
        public const string DisabledControl = "DisabledControl";
        public const string DisabledText = "DisabledText";
        public const string WindowText = "WindowText";
        public const string Window = "Window";
        public const string Control = "Control";
    }

    public class SkinColors
    {
        public Color GetColor(string name)
        {
            switch (name)
            {
                case CommonColors.DisabledControl:
                case CommonColors.DisabledText: return SystemColors.GrayText;
                case CommonColors.Window: return SystemColors.Window;
                case CommonColors.Control: return SystemColors.Control;
                default: return SystemColors.WindowText;
            }
        }
    }

    public class Skin
    {
        public SkinColors Colors { get; } = new SkinColors();
    }

    public static class CommonSkins
    {
        private static readonly Skin skin = new Skin();

        /// <summary>
        /// The lookAndFeel argument is ignored: every call returns the same shared skin, unlike
        /// DevExpress, where the skin follows the look-and-feel's active skin.
        /// </summary>
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => skin;
    }
}
