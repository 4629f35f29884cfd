// Stand-in for the enums of ComponentFactory.Krypton.Toolkit that the project sets, with the
// members it names. Where a control needs a value for "not set", it is 0 and has no name.
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteBackStyle
    {
        PanelStandalone,
        PanelClient,
        ControlCustom1,
        InputControlApplication,
        InputControlGroupBackground,
    }

    public enum PaletteBorderStyle
    {
        ButtonStandalone,
        ControlCustom1,
    }

    public enum PaletteColorStyle
    {
        ThemeNormal,
    }

    public enum PaletteMode
    {
        ProfessionalSystem,
    }

    [Flags]
    public enum PaletteDrawBorders
    {
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
    }

    public enum PaletteRelativeAlign
    {
        Near = 1,
        Far = 2,
    }

    public enum PaletteRelativeEdgeAlign
    {
        Near = 1,
        Far = 2,
    }

    public enum InheritBool
    {
        True = 1,
    }

    public enum VisualOrientation
    {
        Top,
        Right,
    }

    public enum SeparatorStyle
    {
        HighProfile,
    }

    public enum ButtonStyle
    {
        Alternate = 1,
        LowProfile = 2,
    }

    public enum LabelStyle
    {
        NormalControl,
    }

    public enum InputControlStyle
    {
        Custom1,
    }
}
