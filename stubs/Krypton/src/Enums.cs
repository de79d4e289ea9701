// Stands in for the Krypton toolkit, written from this project's calls: the enums the code names.
using System;

namespace Krypton.Toolkit
{
    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8,
        TopBottom = Top | Bottom, LeftRight = Left | Right,
        TopLeft = Top | Left, TopRight = Top | Right, BottomLeft = Bottom | Left, BottomRight = Bottom | Right,
        TopBottomLeft = Top | Bottom | Left, TopBottomRight = Top | Bottom | Right,
        TopLeftRight = Top | Left | Right, BottomLeftRight = Bottom | Left | Right,
        All = Top | Bottom | Left | Right,
        Inherit = 16
    }

    public enum InheritBool { Inherit, True, False }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far, Inside }
    public enum RelativePositionAlign { Near, Center, Far }
    public enum PaletteImageStyle { Inherit, Stretch, Tile, TileFlipX, TileFlipY, TileFlipXY, TopLeft, TopCenter, TopRight, CenterLeft, CenterMiddle, CenterRight, BottomLeft, BottomMiddle, BottomRight, Normal }
    public enum PaletteImageEffect { Inherit, Normal, Disabled, GrayScale, GrayScaleRed, GrayScaleGreen, GrayScaleBlue, Light, LightLight, Dark, DarkDark, Inverted }
    public enum PaletteColorStyle { Inherit, Solid, Switch25, Switch33, Switch50, Switch90, Linear, Linear25, Linear33, Linear40, Linear50, Linear45Diagonal, SolidInverted, Rounded, Sigma, HalfCut, QuarterPhase, OneNote, Glass, ExpertTracking }
    public enum PaletteRectangleAlign { Inherit, Local, Control, Form }
    public enum PaletteTextTrim { Inherit, Hide, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum PaletteTextHint { Inherit, AntiAlias, AntiAliasGridFit, ClearTypeGridFit, None, SingleBitPerPixel, SingleBitPerPixelGridFit, SystemDefault }
    public enum PaletteGraphicsHint { Inherit, None, AntiAlias, HighQuality }
    public enum PaletteButtonOrientation { Inherit, Auto, FixedTop, FixedBottom, FixedLeft, FixedRight }
    public enum ButtonOrientation { Auto, FixedTop, FixedBottom, FixedLeft, FixedRight }
    /// <summary>
    /// Holds only some of Krypton's palette modes; Office2007Silver and Office2007Black, for
    /// example, are absent. A mode that follows such a gap, such as Office2010Blue, therefore does
    /// not have the number Krypton gives it.
    /// </summary>
    public enum PaletteMode { Global, Custom, ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2010Blue, Office2010DarkGray, Office2013White, SparkleBlue, ApplicationGeneric, Inherit }
    public enum PaletteBackStyle { ButtonStandalone, ControlClient, ControlAlternate, ControlGroupBox, ControlRibbonAppButton, ControlToolTip, PanelClient, PanelAlternate, FormMain, HeaderPrimary, InputControlStandalone }
    public enum PaletteBorderStyle { ButtonStandalone, ControlClient, ControlAlternate, ControlGroupBox, ControlToolTip, FormMain, HeaderPrimary, InputControlStandalone }
    public enum PaletteButtonStyle { Inherit, Standalone, Alternate, LowProfile, BreadCrumb, ListItem, Form, FormClose, Cluster, Gallery, NavigatorStack, NavigatorOverflow, NavigatorMini, InputControl, Custom1, Custom2, Custom3, ButtonCustom1, ButtonCustom2, ButtonCustom3 }
    public enum ButtonStyle { Standalone, Alternate, LowProfile, BreadCrumb, ListItem, Form, FormClose, Cluster, Gallery, NavigatorStack, NavigatorOverflow, NavigatorMini, InputControl, Custom1, Custom2, Custom3 }
    public enum PaletteButtonSpecStyle { Generic, Close, Context, Next, Previous, ArrowLeft, ArrowRight, ArrowUp, ArrowDown, DropDown, PinVertical, PinHorizontal, FormClose, FormMin, FormMax, FormRestore, PendantClose, PendantMin, PendantRestore, WorkspaceMaximize, WorkspaceRestore, RibbonMinimize, RibbonExpand, New, Open, Save, Cut, Copy, Paste, Undo, Redo, Print, Search, Delete, Refresh }
    public enum LabelStyle { NormalControl, BoldControl, ItalicControl, TitleControl, NormalPanel, BoldPanel, ItalicPanel, TitlePanel, GroupBoxCaption, ToolTip, SuperTip, KeyTip, Custom1, Custom2, Custom3, Angle, Format }
    public enum HeaderStyle { Primary, Secondary, DockActive, DockInactive, Form, Calendar, Custom1, Custom2 }
    public enum TabStyle { HighProfile, StandardProfile, LowProfile, OneNote, Dock, DockAutoHidden, Custom1, Custom2, Custom3 }
    public enum TabBorderStyle { SquareEqualSmall, SquareEqualMedium, SquareEqualLarge, SquareOutsizeSmall, SquareOutsizeMedium, SquareOutsizeLarge, RoundedEqualSmall, RoundedEqualMedium, RoundedEqualLarge, RoundedOutsizeSmall, RoundedOutsizeMedium, RoundedOutsizeLarge, SlantEqualNear, SlantEqualFar, SlantEqualBoth, SlantOutsizeNear, SlantOutsizeFar, SlantOutsizeBoth, OneNote, SmoothEqual, SmoothOutsize, DockEqual, DockOutsize }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum HeaderLocation { PrimaryHeader, SecondaryHeader }
    public enum ButtonEnabled { Container, True, False }
    public enum ButtonCheckState { NotCheckButton, Unchecked, Checked, CheckedNoChangeColors }
    public enum SeparatorStyle { LowProfile, HighProfile, HighInternalProfile, Custom1 }
}

namespace Krypton.Navigator
{
    public enum NavigatorMode
    {
        BarTabGroup, BarTabOnly, BarRibbonTabGroup, BarRibbonTabOnly, BarCheckButtonGroupOutside, BarCheckButtonGroupInside, BarCheckButtonGroupOnly, BarCheckButtonOnly,
        HeaderBarCheckButtonGroup, HeaderBarCheckButtonHeaderGroup, HeaderBarCheckButtonOnly,
        OutlookFull, OutlookMini, StackCheckButtonGroup, StackCheckButtonHeaderGroup, StackCheckButtonOnly,
        Panel, Group, HeaderGroup, HeaderGroupTab
    }

    public enum ButtonDisplay { Hide, ShowDisabled, ShowEnabled, Logic }
    public enum ButtonDisplayLogic { None, Context, NextPrevious, ContextNextPrevious }
    public enum CloseButtonAction { None, RemovePage, RemovePageAndDispose, HidePage, Event }
    public enum ContextButtonAction { None, SelectPage }
    public enum DirectionButtonAction { None, SelectPage, MoveBar, ModeAppropriateAction }
    public enum MapKryptonPageText { None, Text, TextTitle, TextTitle_Text, TextDescription }
    public enum MapKryptonPageImage { None, Small, Medium, Large }
    public enum BarMultiline { Singleline, Multiline, Exactline, Shrinkline, Expandline }
    public enum BarItemSizing { Individual, SameHeight, SameWidth, SameWidthAndHeight }
}
