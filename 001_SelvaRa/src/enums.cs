using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using SelvaRa.Scanner.Define.Objects;

#region Subjects
namespace SelvaRa
{
    /// <summary>
    /// Values are explicit, so reordering members keeps their numbers. McTestLite is 99, apart from
    /// 0 to 2.
    /// </summary>
    public enum AppVersion
    {
        McMix = 0,
        SelvaRaLite = 1,
        Basic = 2,
        McTestLite = 99
    }
}
#endregion

#region Scan
namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// Specifies the View Mode of the <see cref="McReportViewer">McReportViewer</see> Control
    /// <param name="SinglePage">Only a single page will be visible, and the parent Control can not scroll through paget.</param>
    /// <param name="ContinuedPage">The user can scroll through pages.</param>
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// Without explicit values the order fixes the numbers: SinglePage is 0 and ContinuedPage
        /// is 1.
        /// </summary>
        SinglePage,
        ContinuedPage
    }


    /// <summary>
    /// Specifies the zoom mode of the report.
    /// <param name="Scale">Mode which determines the scale manually.</param>
    /// <param name="WholePage">Mode which shows the page at its entirety is visible.</param>
    /// <param name="PageWidth">Mode which shows the page at its full width.</param>
    /// </summary>
    public enum ZoomMode
    {
        /// <summary>
        /// Scale mode.
        /// </summary>
        Scale,
        /// <summary>
        /// The viewer shows the page at its entirety.
        /// </summary>
        WholePage,
        /// <summary>
        /// The viewer shows the page at its full width.
        /// </summary>
        PageWidth
    }

    /// <summary>
    /// An enumeration, that specifies the mouse mode in a McReportViewer control instance.
    /// </summary>
    public enum MouseMode
    {
        /// <summary>
        /// Holding the left mouse button allow to drag the page in a viewer area.
        /// </summary>
        Pan, 
        /// <summary>
        /// Each click by the left mouse button increases page zoom by the certain step (the value is specified by the user in the viewer's properties) using the center of a viewing area as a center of zoom.
        /// </summary>
        ZoomIn,
        /// <summary>
        /// Each click by the left mouse button decreases page zoom by the certain step (the value is specified by the user in the viewer's properties) using the center of a viewing area as a center of zoom.
        /// </summary>
        ZoomOut,
        /// <summary>
        /// The left mouse button holding and moving provides dynamic zoom changing.
        /// </summary>
        DynamicZoom,
        /// <summary>
        /// Holding the left mouse button and selecting the certain area, zooms this area.
        /// </summary>
        WindowZoom
    }

    /// <summary>
    /// Interface for accessing to report document information.
    /// </summary>
    public interface IMcMainService : IServiceProvider, Scanner.Tools.GraphicTools.IMeasureUnitService
    {
        /// <summary>
        /// Gets current report document page.
        /// </summary>
        /// <value>An instance of <see cref="McPage">McPage</see> type.</value>
        McPage CurrentPage { get;}
        /// <summary>
        /// Gets report document.
        /// </summary>
        /// <value>An instance of <see cref="McTemplate">McTemplate</see> type.</value>
        McTemplate Document { get; }
        /// <summary>
        /// Gets current report control.
        /// </summary>
        /// <value>An instance of <see cref="McControl">McControl</see> type.</value>
        McControl ReportControl { get; }
        /// <summary>
        /// Notifies a hosting of the current report's changes.
        /// </summary>
        /// <param name="component">A changed component object.</param>
        /// <param name="name">A component object's property name.</param>
        /// <param name="oldValue">An old value of the component object's property.</param>
        /// <param name="newValue">A new value of the component object's property.</param>
        void ObjectBindingChanged(object component, string name, string oldValue, string newValue);
        /// <summary>
        /// Notifies a hosting of the current report's changes.
        /// </summary>
        /// <param name="component">A changed component object.</param>
        /// <param name="name">A component object's property name.</param>
        /// <param name="oldValue">An old value of the component object's property.</param>
        /// <param name="newValue">A new value of the component object's property.</param>
        void ObjectPropertyChanged(object component, string name, object oldValue, object newValue);
    }
}

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// Represents an exchange data with hosting.
    /// </summary>
    public interface IMainTool
    {
        /// <summary>
        /// Updates data for current tool extension.
        /// </summary>
        /// <param name="arg">A main arguments object instance.</param>
        void UpdateTool(MainToolArgs arg);
        /// <summary>
        /// Sets text that is shown by a hosting.
        /// </summary>
        /// <param name="text">A new text.</param>
        void SetStatusText(string text);
    }

    /// <summary>
    /// Lists region sizing modes.
    /// </summary>
    internal enum DragMode
    {
        /// <summary>
        /// Not a sizing mode.
        /// </summary>
        None,
        /// <summary>
        /// Moving a region.
        /// </summary>
        Move,
        /// <summary>
        /// Copying a region by holding CTRL key.
        /// </summary>
        Copy,
        /// <summary>
        /// Sizing a region by the Top line of the region.
        /// </summary>
        ReSizeT,
        /// <summary>
        /// Sizing a region by the Left line of the region.
        /// </summary>
        ReSizeL,
        /// <summary>
        /// Sizing a region by the Right line of the region.
        /// </summary>
        ReSizeR,
        /// <summary>
        /// Sizing a region by the Bottom line of the region.
        /// </summary>
        ReSizeB,
        /// <summary>
        /// Sizing a region by the Top line and the Left line of the region.
        /// </summary>
        ReSizeTL,
        /// <summary>
        /// Sizing a region by the Top line and the Right line of the region.
        /// </summary>
        ReSizeTR,
        /// <summary>
        /// Sizing a region by the Bottom line and the Left line of the region.
        /// </summary>
        ReSizeBL,
        /// <summary>
        /// Sizing a region by the Bottom line and the Right line of the region.
        /// </summary>
        ReSizeBR,
        /// <summary>
        /// Resizing a region by a rectangle.
        /// </summary>
        Rectangle
    }


    /// <param name="sender"></param>
    /// <param name="args"></param>
    internal delegate void PageOrderEventHandler(object sender, PageOrderEventArgs args);
}
#endregion

#region Objects
namespace SelvaRa.Scanner.Define.Objects
{
    /// <summary>
    /// Exposes methods and properties to support page breaking.
    /// </summary>
    public interface IBreakable
    {
        /// <summary>
        /// Gets a value indicating whether a control can break/continue the rendering.
        /// </summary>
        bool CanBreak { get; }
        /// <summary>
        /// Gets whether a control has been rendered.
        /// </summary>
        bool Rendered { get; }
        /// <summary>
        /// Gets the number of control slices.
        /// </summary>
        int SliceCount { get; }
        /// <summary>
        /// Gets a height of the current slice.
        /// </summary>
        /// <param name="freeHeight">Available height.</param>
        /// <returns>Rectangle region.</returns>
        float GetSliceHeight(float freeHeight);
        /// <summary>
        /// Rendering the current slice.
        /// </summary>
        /// <param name="height">Slice height.</param>
        /// <returns>A height of movement.</returns>
        float RenderSlice(float height);
    }

    /// <summary>
    /// Provides functionality for working with a collection of child controls.
    /// </summary>
    public interface IContainerControl 
    {
        bool IsValidChild(McControl c);
        McControlCollection Controls { get; }
    }

    /// <summary>
    /// Numbered by position: SBD 0, Made 1, Traloi 2. Inserting a member shifts every value after
    /// it.
    /// </summary>
    public enum FieldNames
    {
        SBD,
        Made,
        Traloi
    }

    /// <summary>
    /// Numbered by position from 0, so a new member belongs at the end to keep existing values.
    /// </summary>
    [SelvaRa.Scanner.Tools.ExcludeDocumentation]
    public enum TypeAnswer
    {
        Chucai,
        Chuso,
        Co_khong,
        So2chuso        
    }

    /// <summary>
    /// Ngang is 0 and so the default of an unset field.
    /// </summary>
    [SelvaRa.Scanner.Tools.ExcludeDocumentation]
    public enum FieldDirection
    {        
        Ngang,
        Doc        
    }
}

#endregion

#region Localize
namespace SelvaRa.Localize
{
    /// <summary>
    /// A separate type from SelvaRa.Scanner.Tools.StoredModes with the same members. Passing one
    /// where the other is expected needs a cast.
    /// </summary>
    public enum StoredModes
    {
        Value,
        Entity
    }

    // Summary:
    //     Specifies the options for storing multilingual values in design time
    //     for some controls on a form. It is intended for Localizer.

    [Flags]
    public enum StoredTypes
    {
        //
        // Summary:
        //     No localization. Default for nonstring-properties or empty strings.
        None = 0x00,
        //
        // Summary:
        //   All items from below (default in DLL, Forms, user controls etc.).

        All = 0x0F, //1+2+4+8
        //
        // Summary:
        //     Default xml localization table on disk.
        File = 0x01,
        //
        // Summary:
        //     Clipboard.
        Clipboard = 0x02,
        //
        // Summary:
        //     The code which has priority if both Designer.cs and Coded mode detected.
        Code = 0x04,

        /// <summary>
        /// Copy is the highest bit that All (0x0F = File|Clipboard|Code|Copy) covers. A flag added
        /// at 0x10 stays outside All unless All is widened.
        /// </summary>
        Copy = 0x08,
    }
}
#endregion

#region SelvaRa.Scanner
namespace SelvaRa.Scanner
{
    /// <summary>
    /// None is 0, the default of an unset ErrorCode, so an unassigned result reads as no error.
    /// </summary>
    public enum ErrorCode
    {
        None = 0,
        MarkNotFound = 1,
        InvalidResolution = 2,
        ExtraDiff = 3,
        SizeError = 4
    }
}
#endregion


#region SelvaRa.Scanner.Tools
namespace SelvaRa.Scanner.Tools
{
    /// <summary>
    /// Matches SelvaRa.Localize.StoredModes by position but is a distinct type.
    /// </summary>
    public enum StoredModes
    {
        Value,
        Entity
    }

    /// <summary>
    /// Same bits as SelvaRa.Localize.StoredTypes. None is 0, and Enum.HasFlag(None) is true for
    /// every value, so test None with == instead.
    /// </summary>
    [Flags]
    public enum StoredTypes
    {
        // Summary:
        //     No localization. Default for nonstring-properties or empty strings.
        None = 0x00,
        // Summary:
        //   All items from below (default in DLL, Forms, user controls etc.).
        All = 0x0F, //1+2+4+8
        // Summary:
        //     Default xml localization table on disk.
        File = 0x01,
        // Summary:
        //     Clipboard.
        Clipboard = 0x02,
        // Summary:
        //     The code which has priority if both Designer.cs and Coded mode detected.
        Code = 0x04,

        Copy = 0x08,
    }
}
#endregion


#region GraphicTools
namespace SelvaRa.Scanner.Tools.GraphicTools
{
    /// <summary>
    /// X is 0 and so the default of an unset Direction.
    /// </summary>
    public enum Direction
    {
        X,
        Y
    }

    public interface IMeasureUnitService
    {
        Unit MeasureUnit { get; }
    }

    /// <summary>
    /// Explicit values 0 to 5. None is 0 and so the default of an unset LineStyle.
    /// </summary>
    public enum LineStyle
    {
        None = 0,
        Solid = 1,
        Dot = 2,
        Dash = 3,
        DashDot = 4,
        DashDotDot = 5,
    }
}
#endregion

#region ExcludeDocumentation
namespace SelvaRa.Scanner.Tools
{
    /// <summary>
    /// Standart is 0 and so the default of an unset field.
    /// </summary>
    public enum AutoConstructorKind
    {
        Standart,
        Special,
    }

}
#endregion

#region TreeHelper
namespace SelvaRa.TreeHelper
{
    /// <summary>
    /// Numbered by position: qtSingle 0, qtCombo 1, qtChild 2. Inserting a member shifts every
    /// value after it.
    /// </summary>
    public enum QuestionType
    {
        qtSingle,
        qtCombo,
        qtChild,
    }
}
#endregion
