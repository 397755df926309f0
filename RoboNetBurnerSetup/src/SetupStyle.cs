/*
 * Shared colour palette for the setup windows; the wizard uses Accent for its header band, Border
 * for the separator line and Background for the button bar.
 */
namespace RoboNetBurner.Setup;

/// <summary>
/// Farben des Setup-Assistenten (Ixnotor-Blau, im Stil des RoboNetBurner-Designs).
/// </summary>
public static class SetupStyle
{
    public static readonly Color Accent = Color.FromArgb(38, 71, 150);
    public static readonly Color AccentDark = Color.FromArgb(26, 50, 110);
    public static readonly Color AccentLight = Color.FromArgb(222, 229, 244);
    public static readonly Color Background = Color.FromArgb(248, 248, 249);
    public static readonly Color Border = Color.FromArgb(208, 210, 214);
    public static readonly Color Text = Color.FromArgb(38, 40, 44);
    public static readonly Color TextMuted = Color.FromArgb(96, 100, 108);
}
