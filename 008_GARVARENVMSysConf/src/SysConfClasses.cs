/*
 * Defines the system configuration data: site plans, client views with their windows, monitor and
 * client configurations, user buttons with event profiles, user measures, and video-wall
 * configurations. Every class follows the XmlSerializer shape: a public parameterless constructor
 * and public get/set properties, with XmlInclude naming the member types the serializer must know.
 * Every class implements ICloneable, and every Clone starts from MemberwiseClone. Classes that
 * hold lists then replace each list with a new one and fill it by calling Clone on each item in
 * order, so adding to or removing from a copy's list leaves the original alone. Cloning works down
 * the containment chains: ClientConfig → MonitorConfig → pages and control groups, WallConfig →
 * clients and views → WallView, and UserButton → ButtonEventProfile → EventAction lists. Each
 * constructor creates its lists empty, so a fresh object can be cloned at once, but a list later
 * set to null makes that Clone throw.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
 

namespace GARVAREN.VM.SysConf
{	
	/// <summary>
    ///  ZoomRectange represents a ZoomRectangle with coordinates und dimenstions
    /// </summary>
    public class ZoomRectangle : ICloneable
	{
        /// <summary>
        /// All four fields start at 0, so a new rectangle has zero size at 0,0. No property checks
        /// its value, so negative widths or heights are stored as given.
        /// </summary>
        private int x = 0;
        private int y = 0;
        private int width = 0;
        private int height = 0;

        public int X
        {
            get { return x; }
            set { x = value; }
        }

        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// All four fields are int, so MemberwiseClone gives a fully independent copy.
        /// Siteplan.Clone relies on this when it copies its zoom rectangle.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
	}

    /// <summary>
    /// Holds the placement and display settings for one button on a site plan. Siteplan keeps these
    /// in SiteplanButtonList and clones each one when the plan is cloned.
    /// </summary>
    public class SiteplanButton : ICloneable
    {
        public uint SiteplanButtonManagementUID { get; set; }
        public uint SiteplanButtonDestinationUID { get; set; }
        public SymbolSize SiteplanButtonSize { get; set; }
        public int SiteplanButtonPosX { get; set; }
        public int SiteplanButtonPosY { get; set; }
        public bool SiteplanButtonDispName { get; set; }
        public bool SiteplanButtonRectangle { get; set; }
        /// <summary>
        /// The rectangle width and height are stored independently of SiteplanButtonRectangle. When
        /// that flag is false, both values are still kept, serialized and cloned.
        /// </summary>
        public int SiteplanButtonRectangleWidth { get; set; }
        /// <summary>
        /// XmlSerializer takes element names from property names unless an attribute overrides
        /// them, and none does here. Renaming this property, or SiteplanHight and the other
        /// misspelled names, would therefore stop existing XML files from loading into it.
        /// </summary>
        public int SiteplanButtonRectangleHight { get; set; }

        /// <summary>
        /// Siteplan.Clone calls this for every entry of SiteplanButtonList, so a copied plan's
        /// buttons can be moved or resized without changing the original's. The int, uint and bool
        /// values are copied outright.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Siteplan represents a siteplan with all its symbols
    /// </summary>
    [XmlInclude(typeof(SiteplanType))]
    [XmlInclude(typeof(SiteplanSymbol))]
    [XmlInclude(typeof(ZoomRectangle))]
    [XmlInclude(typeof(SiteplanSymbol))]
    [XmlInclude(typeof(SiteplanButton))]
    [XmlInclude(typeof(Siteplan3DZone))]
    [XmlInclude(typeof(SiteplanUserButton))]
    public class Siteplan : ICloneable
    {
        public uint SiteplanUID { get; set; }
        
        public string SiteplanName { get; set; }
        
        public uint SiteplanNumber { get; set; }

        /// <summary>
        /// SiteplanType is listed in the class's XmlInclude set, so the serializer knows this type
        /// when reading or writing the plan.
        /// </summary>
        public SiteplanType SiteplanType { get; set; }
        
        public string SiteplanFileName { get; set; }
        
        public int SiteplanWidth { get; set; }
        
        public int SiteplanHight { get; set; }

        /// <summary>
        /// Not set by the constructor, so it is null until assigned. Clone copies a non-null
        /// rectangle, so a cloned Siteplan gets its own ZoomRectangle
        /// instance.
        /// </summary>
        public ZoomRectangle SiteplanZoomRectangle { get; set; }

        /// <summary>
        /// The three 3D values and the alert zoom are floats with no range checks, and they default
        /// to 0 on a new plan.
        /// </summary>
        public float Siteplan3DScaling { get; set; }

        public float Siteplan3DRefX { get; set; }

        public float Siteplan3DRefY { get; set; }

        public float SiteplanAlertZoom { get; set; }

        public bool SitePlanMasterPlan { get; set; }
        
        /// <summary>
        /// Point 1 is held three ways: an int pair here and below, a float pair at
        /// SitePlan3DPoint1X/Y, and a GPSCoordinate. The Point 2 group repeats the same layout.
        /// </summary>
        public int SitePlan2DPoint1X { get; set; }

        public int SitePlan2DPoint1Y { get; set; }

        public float SitePlan3DPoint1X { get; set; }

        public float SitePlan3DPoint1Y { get; set; }

        /// <summary>
        /// The constructor creates this object, but Clone does not replace it. The copy holds
        /// whatever MemberwiseClone gives for this member, which is the same instance as the
        /// original if GPSCoordinate is a class.
        /// </summary>
        public GPSCoordinate SitePlanGPSCoordinatePoint1 { get; set; }

        public int SitePlan2DPoint2X { get; set; }

        public int SitePlan2DPoint2Y { get; set; }

        public float SitePlan3DPoint2X { get; set; }

        public float SitePlan3DPoint2Y { get; set; }

        public GPSCoordinate SitePlanGPSCoordinatePoint2 { get; set; }

        /// <summary>
        /// Each of the four lists is rebuilt by Clone. They have public setters, so XmlSerializer
        /// or callers may replace them; a null assigned here makes Clone throw on its foreach.
        /// </summary>
        public List<SiteplanSymbol> SiteplanSymbolList { get; set; }

        public List<SiteplanButton> SiteplanButtonList { get; set; }
        
        public List<Siteplan3DZone> Siteplan3DZoneList { get; set; }
        
        public List<SiteplanUserButton> SiteplanUserButtonList { get; set; }

        public bool SiteplanUserButtonDispDesc{ get; set; }

        public string SiteplanUserButtonDescription { get; set; }

        public int SiteplanUserButtonDescriptionPosX {get;set;}

        public int SiteplanUserButtonDescriptionPosY {get;set;}
        
        /// <summary>
        /// The two alpha values are uint with no upper bound enforced here, so any value up to
        /// uint.MaxValue is stored as given.
        /// </summary>
        public uint SiteplanUserButtonDescriptionBackgroundAlfa {get;set;}

        public uint SiteplanUserButtonDescriptionForegroundAlfa { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before
        /// filling it. Creating the GPS points and four empty lists here means a plan built in code
        /// can be cloned or serialized at once, with no null checks.
        /// </summary>
        public Siteplan() 
        { 
            SitePlanGPSCoordinatePoint1 = new GPSCoordinate();
            SitePlanGPSCoordinatePoint2 = new GPSCoordinate();
            
            SiteplanSymbolList = new List<SiteplanSymbol>();
            SiteplanButtonList = new List<SiteplanButton>();
            Siteplan3DZoneList = new List<Siteplan3DZone>();
            SiteplanUserButtonList = new List<SiteplanUserButton>();
        }
        
        /// <summary>
        /// Returns a Siteplan whose four child lists are new lists holding clones of the original
        /// items, so adding, removing or editing entries on the copy leaves the original untouched.
        /// A non-null zoom rectangle is cloned as well.
        /// Scalars, strings and the remaining properties come from MemberwiseClone. Throws
        /// NullReferenceException if any of the four lists, or an item in them, is null.
        /// </summary>
        public object Clone() 
        {   
            // die Listen neu anlegen
            Siteplan retVal = (Siteplan) this.MemberwiseClone();
            // The zoom rectangle is optional. Without this check, Clone would throw for every plan
            // that has none. When it is null, the copy keeps the null that MemberwiseClone gave
            // it.
            if (this.SiteplanZoomRectangle != null)
            {
                retVal.SiteplanZoomRectangle = (ZoomRectangle)this.SiteplanZoomRectangle.Clone();
            }
            // MemberwiseClone copied only the list reference. Without this fresh list, adding a
            // symbol to the copy would also add it to the original.
            retVal.SiteplanSymbolList = new List<SiteplanSymbol>();
            // A foreach over a List visits items in index order, so the copied list keeps that
            // order. For example, symbols [A, B, C] become [A', B', C'], where each item is the
            // result of that symbol's own Clone.
            foreach(SiteplanSymbol symbol in this.SiteplanSymbolList)
            {
                retVal.SiteplanSymbolList.Add((SiteplanSymbol)symbol.Clone());
            }
            
             // This uses the same detach-and-refill step for buttons. Each SiteplanButton.Clone is
             // a MemberwiseClone, so each copied button is a separate object.
             retVal.SiteplanButtonList = new List<SiteplanButton>();
            foreach(SiteplanButton button in this.SiteplanButtonList)
            {
                retVal.SiteplanButtonList.Add((SiteplanButton)button.Clone());
            }

            // 3D zones are copied the same way. Each entry is cast back from the object returned
            // by Siteplan3DZone.Clone.
            retVal.Siteplan3DZoneList = new List<Siteplan3DZone>();
            foreach (Siteplan3DZone item in Siteplan3DZoneList)
            {
                retVal.Siteplan3DZoneList.Add((Siteplan3DZone)item.Clone());
            }
            
            // User buttons are copied last, and the order among the four lists has no effect on
            // the result because each list is independent.
            retVal.SiteplanUserButtonList = new List<SiteplanUserButton>();
            foreach(SiteplanUserButton button in this.SiteplanUserButtonList)
            {
                retVal.SiteplanUserButtonList.Add((SiteplanUserButton)button.Clone());
            }

            // The result is typed as object to satisfy ICloneable, so callers must cast it, as in
            // (Siteplan)plan.Clone().
            return retVal;
        }        
            
     } // class end
  

    /// <summary>
    /// Describes one window of a client view: what it shows, which monitor it is on, and the grid
    /// cells it spans. ClientView.Clone clones each of these.
    /// </summary>
    [XmlInclude(typeof(ViewWindowType))]
    [XmlInclude(typeof(ViewWindowMode))]
    [XmlInclude(typeof(ZoomRectangle))]
    public class ViewWindow : ICloneable
    {
        public ViewWindowType ViewWindowsType { get; set; }
        
        public string ViewWindowFileName { get; set; }
        
        public ViewWindowMode ViewWindowMode { get; set; }
        
        /// <summary>
        /// The two displayed UIDs and the two monitor identifiers are plain uint values. Nothing
        /// here checks that they refer to existing objects.
        /// </summary>
        public uint ViewWindowDisplayedManagementUID { get; set; }

        public uint ViewWindowDisplayedUID { get; set; }

        public uint ViewWindowMonitorUID { get; set; }

        public uint ViewWindowMonitorNumber { get; set; }

        /// <summary>
        /// The start and end grid cells are uint, so they cannot be negative. No code here requires
        /// the start to be less than or equal to the end, or that they lie within the owning
        /// ClientView's grid.
        /// </summary>
        public uint ViewWindowStartGridX { get; set; }

        public uint ViewWindowStartGridY { get; set; }

        public uint ViewWindowEndGridX { get; set; }

        public uint ViewWindowEndGridY { get; set; }

        /// <summary>
        /// The members are numbers, a string and the two view-window types. Strings are immutable,
        /// so sharing the file name between original and copy has no visible effect.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A named client layout: a grid of ClientViewGridHorizontal by ClientViewGridVertical cells
    /// filled by the windows in ClientViewWindowList.
    /// </summary>
    [XmlInclude(typeof(ViewType))]
    [XmlInclude(typeof(ViewWindow))]
    public class ClientView : ICloneable
    {        
        public uint ClientViewUID { get; set; } 

        public string ClientViewName { get; set; }

        public uint ClientViewNumber { get; set; }       

        public string ClientViewType { get; set; }

        public bool ClientViewCorridorFormat { get; set; }

        public WindowAspectRatio ClientViewAspectRatio { get; set; }

        public ClientViewOverlayMode ClientViewOverlayMode { get; set; }

        public ClientViewOverlayTransparency ClientViewOverlayTransparency { get; set; }        
               
        /// <summary>
        /// The grid dimensions are uint with no lower bound, so a grid of 0 columns or rows is
        /// accepted.
        /// </summary>
        public uint ClientViewGridHorizontal { get; set; }
        
        public uint ClientViewGridVertical { get; set; }

        public bool ClientViewLinked { get; set; }

        public List<ViewWindow> ClientViewWindowList { get; set; }

        /// <summary>
        /// Starts with an empty window list, so Clone and XmlSerializer both find a list to work
        /// with.
        /// </summary>
        public ClientView() 
        { 
            ClientViewWindowList = new List<ViewWindow>(); 
        } 

        /// <summary>
        /// After MemberwiseClone, the window list is replaced and refilled with copies. Changing a
        /// copied window's grid cells or monitor then leaves the original view unchanged.
        /// </summary>
        public object Clone()
        {
            ClientView retVal = (ClientView)this.MemberwiseClone();
            retVal.ClientViewWindowList = new List<ViewWindow>();
            foreach(ViewWindow viewWindow in ClientViewWindowList)
            {
                retVal.ClientViewWindowList.Add((ViewWindow)viewWindow.Clone());
            }
            return retVal;
        }
    }

    /// <summary>
    /// One page entry of a monitor configuration. MonitorConfig.Clone clones each of these.
    /// </summary>
    [XmlInclude(typeof(MonitorPageType))]
    public class MonitorConfigPage : ICloneable
    {        
        public MonitorPageType MonitorPageType { get; set; }
        
        public uint MonitorPageLocalUID { get; set; }
        
        public bool MonitorPageButton { get; set; }

        public uint MonitorPageDefaultView { get; set; }

        /// <summary>
        /// Marked Obsolete, so any code that reads or writes it gets a compiler warning. Clone
        /// still copies its value along with the others.
        /// </summary>
        [Obsolete]
        public bool MonitorPageAutoAlarmSwitch { get; set; }
        
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds the type and dialog size of a user control group. MonitorConfig keeps these in its
    /// second list.
    /// </summary>
    [XmlInclude(typeof(UserControlGroupType))]
    public class ConfigUserControlGroup : ICloneable
    {
        private UserControlGroupType userControlGroupType;
        /// <summary>
        /// The dialog width and height are int with no checks, so zero or negative sizes pass
        /// through unchanged.
        /// </summary>
        private int userControlDialogWide;
        private int userControlDialogHight;

        public UserControlGroupType UserControlGroupType
        {
            get
            {
                return userControlGroupType;
            }
            set
            {
                userControlGroupType = value;
            }
        }

        public int UserControlDialogWide
        {
            get
            {
                return userControlDialogWide;
            }
            set
            {
                userControlDialogWide = value;
            }
        }

        public int UserControlDialogHight
        {
            get
            {
                return userControlDialogHight;
            }
            set
            {
                userControlDialogHight = value;
            }
        }

        /// <summary>
        /// All three fields are copied by MemberwiseClone, giving MonitorConfig.Clone a separate
        /// object per group.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Layout settings for one monitor: resolution, ribbon and headline display, logo file and
    /// border size, plus its pages and user control groups. ClientConfig holds a list of these.
    /// </summary>
    [XmlInclude(typeof(MonitorConfigPage))]
    [XmlInclude(typeof(ConfigUserControlGroup))]
    public class MonitorConfig : ICloneable
    {
        /// <summary>
        /// The properties below read and write these fields directly, with no validation. Clone
        /// also works on the fields, which has the same effect as using the properties.
        /// </summary>
        private int monitorConfigNumber;
        private string monitorConfigName;
        /// <summary>
        /// The resolution is uint, so it cannot be negative, but 0 is accepted.
        /// </summary>
        private uint monitorConfigResolutionHorizontal;
        private uint monitorConfigResolutionVertikal;
        private bool monitorConfigRibbonDisplay;
        private int monitorConfigRibbonSize;
        private bool monitorConfigRibbonGarvarenLogo;
        private bool monitorConfigHeadlineDisplay;
        private int monitorConfigHeadlineSize;
        private bool monitorConfigHeadlineClock;
        private bool monitorConfigHeadlineUser;
        private bool monitorConfigDisplayCustomerLogo;
        /// <summary>
        /// A string path or name. Only the text is stored and cloned; nothing here checks that a
        /// file exists.
        /// </summary>
        private String monitorConfigCustomerFile;
        private int monitorConfigBorderLineSize;
        private List<MonitorConfigPage> monitorConfigPageList;
        private List<ConfigUserControlGroup> monitorConfigUserControlGroupList;

        public int MonitorConfigNumber
        {
            get
            {
                return monitorConfigNumber;
            }

            set
            {
                monitorConfigNumber = value;
            }
        }

        public String MonitorConfigName
        {
            get
            {
                return monitorConfigName;
            }

            set
            {
                monitorConfigName = value;
            }
        }


        public uint MonitorConfigResolutionHorizontal
        {
            get
            {
                return monitorConfigResolutionHorizontal;
            }

            set
            {
                monitorConfigResolutionHorizontal = value;
            }
        }


        public uint MonitorConfigResolutionVertikal
        {
            get
            {
                return monitorConfigResolutionVertikal;
            }

            set
            {
                monitorConfigResolutionVertikal = value;
            }
        }

        public bool MonitorConfigRibbonDisplay
        {
            get
            {
                return monitorConfigRibbonDisplay;
            }
            set
            {
                monitorConfigRibbonDisplay = value;
            }
        }

        public int MonitorConfigRibbonSize
        {
            get
            {
                return monitorConfigRibbonSize;
            }
            set
            {
                monitorConfigRibbonSize = value;
            }
        }

        public bool MonitorConfigRibbonGarvarenLogo
        {
            get
            {
                return monitorConfigRibbonGarvarenLogo;
            }
            set
            {
                monitorConfigRibbonGarvarenLogo = value;
            }
        }

        public bool MonitorConfigHeadlineDisplay
        {
            get
            {
                return monitorConfigHeadlineDisplay;
            }
            set
            {
                monitorConfigHeadlineDisplay = value;
            }
        }

        public int MonitorConfigHeadlineSize
        {
            get
            {
                return monitorConfigHeadlineSize;
            }
            set
            {
                monitorConfigHeadlineSize = value;
            }
        }

        public bool MonitorConfigHeadlineClock
        {
            get
            {
                return monitorConfigHeadlineClock;
            }
            set
            {
                monitorConfigHeadlineClock = value;
            }
        }

        public bool MonitorConfigHeadlineUser
        {
            get
            {
                return monitorConfigHeadlineUser;
            }
            set
            {
                monitorConfigHeadlineUser = value;
            }
        }

        public bool MonitorConfigDisplayCustomerLogo
        {
            get
            {
                return monitorConfigDisplayCustomerLogo;
            }
            set
            {
                monitorConfigDisplayCustomerLogo = value;
            }
        }

        public String MonitorConfigCustomerFile
        {
            get
            {
                return monitorConfigCustomerFile;
            }
            set
            {
                monitorConfigCustomerFile = value;
            }
        }

        public int MonitorConfigBorderLineSize
        {
            get
            {
                return monitorConfigBorderLineSize;
            }
            set
            {
                monitorConfigBorderLineSize = value;
            }
        }

        public List<MonitorConfigPage> MonitorConfigPageList
        {
            get
            {
                return monitorConfigPageList;
            }

            set
            {
                monitorConfigPageList = value;
            }
        }

        public List<ConfigUserControlGroup> MonitorConfigUserControlGroupList
        {
            get
            {
                return monitorConfigUserControlGroupList;
            }

            set
            {
                monitorConfigUserControlGroupList = value;
            }
        }

        /// <summary>
        /// Creates both lists empty so that Clone's two loops have something to iterate on a new
        /// instance.
        /// </summary>
        public MonitorConfig()
        {
            monitorConfigPageList = new List<MonitorConfigPage>();
            monitorConfigUserControlGroupList = new List<ConfigUserControlGroup>();            
        }

        /// <summary>
        /// Both lists are rebuilt in turn. A page or group added to the copy does not appear in the
        /// original, and editing a copied entry does not touch the original entry.
        /// </summary>
        public object Clone()
        {
            MonitorConfig retVal = (MonitorConfig)this.MemberwiseClone();
            retVal.monitorConfigPageList = new List<MonitorConfigPage>();
            foreach (MonitorConfigPage page in this.monitorConfigPageList)
            {
                retVal.monitorConfigPageList.Add((MonitorConfigPage)page.Clone());
            }
            retVal.monitorConfigUserControlGroupList = new List<ConfigUserControlGroup>();
            foreach (ConfigUserControlGroup page in this.monitorConfigUserControlGroupList)
            {
                retVal.monitorConfigUserControlGroupList.Add((ConfigUserControlGroup)page.Clone());
            }
            return retVal;
        }
    }

    /// <summary>
    /// One client's setup: whether it is active, its name, its monitor count, its main monitor
    /// number and one MonitorConfig per monitor.
    /// </summary>
    [XmlInclude(typeof(MonitorConfig))]
    public class ClientConfig : ICloneable
    {
        private uint clientConfigUID;

        private bool clientConfigActive;

        private string clientConfigName;

        /// <summary>
        /// This is a stored count, not derived from ClientConfigMonitorList.Count. The two agree
        /// only if whatever sets them keeps them in step.
        /// </summary>
        private int clientConfigMonitorNumbers;

        /// <summary>
        /// The main monitor number is an int with no range check against the monitor list or the
        /// count above.
        /// </summary>
        private int clientConfigMainMonitorNumber;

        private List<MonitorConfig> clientConfigMonitorList;

        public uint ClientConfigUID
        {
            get
            {
                return clientConfigUID;
            }

            set
            {
                clientConfigUID = value;
            }
        }

        public bool ClientConfigActive
        {
            get
            {
                return clientConfigActive;
            }
            set
            {
                clientConfigActive = value;
            }
        }

        public String ClientConfigName
        {
            get
            {
                return clientConfigName;
            }
            set
            {
                clientConfigName = value;
            }
        }

        public int ClientConfigMonitorNumbers
        {
            get
            {
                return clientConfigMonitorNumbers;
            }

            set
            {
                clientConfigMonitorNumbers = value;
            }
        }

        public int ClientConfigMainMonitorNumber
        {
            get
            {
                return clientConfigMainMonitorNumber;
            }

            set
            {
                clientConfigMainMonitorNumber = value;
            }
        }

        public List<MonitorConfig> ClientConfigMonitorList
        {
            get
            {
                return clientConfigMonitorList;
            }

            set
            {
                clientConfigMonitorList = value;
            }
        }

        /// <summary>
        /// Starts with an empty monitor list so that a new client can be cloned or serialized
        /// immediately.
        /// </summary>
        public ClientConfig()
        {
            clientConfigMonitorList = new List<MonitorConfig>();
        }

        /// <summary>
        /// Cloning goes two levels down. Each MonitorConfig.Clone rebuilds its own page and group
        /// lists, so the copied client shares no list at any level with the original.
        /// </summary>
        public object Clone()
        {
            ClientConfig retVal = (ClientConfig)this.MemberwiseClone();
            retVal.clientConfigMonitorList = new List<MonitorConfig>();
            foreach (MonitorConfig monitorConfig in this.clientConfigMonitorList)
            {
                retVal.clientConfigMonitorList.Add((MonitorConfig)monitorConfig.Clone());
            }
            return retVal;
        }
    }

    /// <summary>
    /// Holds the actions a user button runs on press, release and hover, plus its timer and
    /// weekly-schedule settings. UserButton owns one of these.
    /// </summary>
    [XmlInclude(typeof(EventAction))]
    public class ButtonEventProfile : ICloneable
    {
        private bool eventProfileActive;

        private string eventProfileName;

        /// <summary>
        /// The automatic-timer flag, the seconds value and the timer-controlled flag are stored
        /// independently. Nothing here requires a positive time when a timer flag is set.
        /// </summary>
        private bool eventAutomaticTimer;

        private int eventTimeSeconds;

        private bool eventTimerControlled;

        /// <summary>
        /// A uint reference to a weekly schedule, copied by value. It defaults to 0 on a new
        /// profile.
        /// </summary>
        private uint eventWeeklyScheduleUID;

        private List<EventAction> eventButtonDownList;

        private List<EventAction> eventButtonUpList;

        private List<EventAction> eventHoverList;

        public bool EventProfileActive
        {
            get
            {
                return eventProfileActive;
            }
            set
            {
                eventProfileActive = value;
            }
        }

        public String EventProfileName
        {
            get
            {
                return eventProfileName;
            }
            set
            {
                eventProfileName = value;
            }
        }

        public bool EventAutomaticTimer
        {
            get
            {
                return eventAutomaticTimer;
            }

            set
            {
                eventAutomaticTimer = value;
            }
        }

        public int EventTimeSeconds
        {
            get
            {
                return eventTimeSeconds;
            }

            set
            {
                eventTimeSeconds = value;
            }
        }

        public bool EventTimerControlled
        {
            get
            {
                return eventTimerControlled;
            }

            set
            {
                eventTimerControlled = value;
            }
        }

        public uint EventWeeklyScheduleUID
        {
            get
            {
                return eventWeeklyScheduleUID;
            }

            set
            {
                eventWeeklyScheduleUID = value;
            }
        }

        public List<EventAction> EventButtonDownList
        {
            get
            {
                return eventButtonDownList;
            }

            set
            {
                eventButtonDownList = value;
            }
        }

        public List<EventAction> EventButtonUpList
        {
            get
            {
                return eventButtonUpList;
            }

            set
            {
                eventButtonUpList = value;
            }
        }

        public List<EventAction> EventHoverList
        {
            get
            {
                return eventHoverList;
            }

            set
            {
                eventHoverList = value;
            }
        }

        /// <summary>
        /// Creates all three action lists empty, so a profile with no actions still has lists, and
        /// Clone can walk them.
        /// </summary>
        public ButtonEventProfile()
        {
            this.eventButtonDownList = new List<EventAction>();
            this.eventButtonUpList = new List<EventAction>();
            this.eventHoverList = new List<EventAction>();
        }

        /// <summary>
        /// Each of the three action lists is replaced and refilled with EventAction clones in their
        /// original order: down, then up, then hover. Without these steps, editing the copy's
        /// actions would change the original's.
        /// </summary>
        public object Clone()
        {
            ButtonEventProfile retVal = (ButtonEventProfile)this.MemberwiseClone();
            retVal.eventButtonDownList = new List<EventAction>();
            foreach (EventAction eventAction in this.eventButtonDownList)
            {
                retVal.eventButtonDownList.Add((EventAction)eventAction.Clone());
            }
            retVal.eventButtonUpList = new List<EventAction>();
            foreach (EventAction eventAction in this.eventButtonUpList)
            {
                retVal.eventButtonUpList.Add((EventAction)eventAction.Clone());
            }
            retVal.eventHoverList = new List<EventAction>();
            foreach (EventAction eventAction in this.eventHoverList)
            {
                retVal.eventHoverList.Add((EventAction)eventAction.Clone());
            }
            return retVal;
        }
    }

    /// <summary>
    /// A configurable button with an identity, a type, a tooltip and an event profile. Its Clone
    /// also clones the profile.
    /// </summary>
    [XmlInclude(typeof(ButtonType))]
    [XmlInclude(typeof(ButtonEventProfile))]
    public class UserButton : ICloneable
    {
        private uint buttonUID;
        private bool buttonActive;
        private string buttonName;
        private uint buttonNumber;
        private ButtonType buttonType;
        private string bottonToolTip;
        private ButtonEventProfile buttonEventProfile;
        private bool buttonDisplayInControl;

        public uint ButtonUID
        {
            get
            {
                return buttonUID;
            }

            set
            {
                buttonUID = value;
            }
        }

        public bool ButtonActive
        {
            get
            {
                return buttonActive;
            }
            set
            {
                buttonActive = value;
            }
        }

        public String ButtonName
        {
            get
            {
                return buttonName;
            }
            set
            {
                buttonName = value;
            }
        }

        public ButtonType ButtonType
        {
            get
            {
                return buttonType;
            }

            set
            {
                buttonType = value;
            }
        }

        public String BottonToolTip
        {
            get
            {
                return bottonToolTip;
            }

            set
            {
                bottonToolTip = value;
            }
        }

        public ButtonEventProfile ButtonEventProfile
        {
            get
            {
                return buttonEventProfile;
            }

            set
            {
                buttonEventProfile = value;
            }
        }

        public uint ButtonNumber
        {
            get
            {
                return buttonNumber;
            }

            set
            {
                buttonNumber = value;
            }
        }

        public bool ButtonDisplayInControl
        {
            get
            {
                return buttonDisplayInControl;
            }

            set
            {
                buttonDisplayInControl = value;
            }
        }

        /// <summary>
        /// Every new button gets its own empty profile. ButtonDisplayInControl starts true, not at
        /// bool's default of false, so it stays true when nothing later sets it.
        /// </summary>
        public UserButton()
        {
            this.buttonEventProfile = new ButtonEventProfile();
            this.buttonDisplayInControl = true;
        }

        /// <summary>
        /// MemberwiseClone alone would leave both buttons pointing at one profile. The next line
        /// gives the copy its own. It throws NullReferenceException if ButtonEventProfile has been
        /// set to null.
        /// </summary>
        public object Clone()
        {
            UserButton retVal = (UserButton)this.MemberwiseClone();
            retVal.buttonEventProfile = (ButtonEventProfile)this.buttonEventProfile.Clone();
            return retVal;
        }
    }

    /// <summary>
    /// Named text content with an active flag and a background colour string. All members are uint,
    /// bool or string, so MemberwiseClone yields a fully independent copy.
    /// </summary>
    public class UserMeasure : ICloneable
    {
        public uint UserMeasureUID { get; set; }

        public bool UserMeasureActive { get; set; }

        public string UserMeasureName { get; set; }

        public string UserMeasureContent { get; set; }

        public string UserMeasureBackgroundColor { get; set; }

        /// <summary>
        /// Sets a default colour string, so a measure always carries a colour value until something
        /// overwrites it.
        /// </summary>
        public UserMeasure()
        {
            UserMeasureBackgroundColor = "0xFFFFFF";
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Places one user's monitor on a video-wall grid through start and end cells. WallConfig
    /// clones each of these.
    /// </summary>
    public class WallConfigClient : ICloneable
    {
        private uint wallClientUID;

        private uint wallClientUserUID;

        private uint wallClientMonitorNumber;

        private String wallClientMonitorName;

        /// <summary>
        /// The grid cells are uint with no ordering check between start and end, and no check
        /// against WallConfig's grid size.
        /// </summary>
        private uint wallClientStartGridX;

        private uint wallClientStartGridY;

        private uint wallClientEndGridX;

        private uint wallClientEndGridY;

        public uint WallClientUID
        {
            get
            {
                return wallClientUID;
            }

            set
            {
                wallClientUID = value;
            }
        }

        public uint WallClientUserUID
        {
            get
            {
                return wallClientUserUID;
            }

            set
            {
                wallClientUserUID = value;
            }
        }

        public uint WallClientMonitorNumber
        {
            get
            {
                return wallClientMonitorNumber;
            }
            set
            {
                wallClientMonitorNumber = value;
            }
        }

        public String WallClientMonitorName
        {
            get
            {
                return wallClientMonitorName;
            }
            set
            {
                wallClientMonitorName = value;
            }
        }

        public uint WallClientStartGridX
        {
            get
            {
                return wallClientStartGridX;
            }

            set
            {
                wallClientStartGridX = value;
            }
        }

        public uint WallClientStartGridY
        {
            get
            {
                return wallClientStartGridY;
            }

            set
            {
                wallClientStartGridY = value;
            }
        }

        public uint WallClientEndGridX
        {
            get
            {
                return wallClientEndGridX;
            }

            set
            {
                wallClientEndGridX = value;
            }
        }

        public uint WallClientEndGridY
        {
            get
            {
                return wallClientEndGridY;
            }

            set
            {
                wallClientEndGridY = value;
            }
        }

        /// <summary>
        /// Has the same effect as the implicit parameterless constructor: all uint fields stay 0
        /// and the name stays null.
        /// </summary>
        public WallConfigClient()
        {

        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A named wall view with alarm-display settings and a list of WallView entries.
    /// </summary>
    [XmlInclude(typeof(WallView))]
    public class WallConfigView : ICloneable
    {
        private bool wallConfigViewActive;

        private string wallConfigViewName;

        private List<WallView> wallViewList;

        private bool wallConfigAlarmImageDisplay;

        private AlarmOperationMode wallConfigAlarmOperationMode;

        /// <summary>
        /// Alarm group size is a uint with no bounds checks. The constructor sets it to 4, so a new
        /// view starts at 4 rather than 0.
        /// </summary>
        private uint wallConfigAlarmGroupSize;

        public bool WallConfigViewActive
        {
            get
            {
                return wallConfigViewActive;
            }
            set
            {
                wallConfigViewActive = value;
            }
        }

        public String WallConfigViewName
        {
            get
            {
                return wallConfigViewName;
            }
            set
            {
                wallConfigViewName = value;
            }
        }

        public bool WallConfigAlarmImageDisplay
        {
            get
            {
                return wallConfigAlarmImageDisplay;
            }
            set
            {
                wallConfigAlarmImageDisplay = value;
            }
        }

        public AlarmOperationMode WallConfigAlarmOperationMode
        {
            get
            {
                return wallConfigAlarmOperationMode;
            }
            set
            {
                wallConfigAlarmOperationMode = value;
            }
        }

        public uint WallConfigAlarmGroupSize
        {
            get
            {
                return wallConfigAlarmGroupSize;
            }

            set
            {
                wallConfigAlarmGroupSize = value;
            }
        }

        public List<WallView> WallViewList
        {
            get
            {
                return wallViewList;
            }

            set
            {
                wallViewList = value;
            }
        }

        /// <summary>
        /// Starts with an empty WallView list and the group size of 4 described above.
        /// </summary>
        public WallConfigView()
        {
            wallViewList = new List<WallView>();
            wallConfigAlarmGroupSize = 4;
        }

        /// <summary>
        /// Rebuilds wallViewList with WallView clones. Because WallView holds only two uints, each
        /// copied entry is fully independent.
        /// </summary>
        public object Clone()
        {
            WallConfigView retVal = (WallConfigView)this.MemberwiseClone();
            retVal.wallViewList = new List<WallView>();
            foreach (WallView wallView in this.wallViewList)
            {
                retVal.wallViewList.Add((WallView)wallView.Clone());
            }
            return retVal;
        }

    }

    /// <summary>
    /// Pairs a client UID with a client view UID, both plain uint values. WallConfigView.Clone
    /// copies each entry.
    /// </summary>
    public class WallView : ICloneable
    {
        private uint wallViewClientUID;

        private uint wallViewClientViewUID;

        public uint WallViewClientUID
        {
            get
            {
                return wallViewClientUID;
            }

            set
            {
                wallViewClientUID = value;
            }
        }

        public uint WallViewClientViewUID
        {
            get
            {
                return wallViewClientViewUID;
            }

            set
            {
                wallViewClientViewUID = value;
            }
        }

        public WallView()
        {

        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A video-wall definition: a grid, the clients placed on it, and the views that can be shown.
    /// </summary>
    [XmlInclude(typeof(WallConfigClient))]
    [XmlInclude(typeof(WallConfigView))]
    public class WallConfig : ICloneable
    {
        private uint wallConfigUID;

        private bool wallConfigActive;

        private string wallConfigName;

        /// <summary>
        /// The horizontal and vertical grid counts and the X and Y values are separate uint fields.
        /// Nothing here links them to each other or to the clients' grid cells.
        /// </summary>
        private uint wallConfigGridHorizontal;

        private uint wallConfigGridVertical;

        private uint wallConfigGridX;

        private uint wallConfigGridY;

        private List<WallConfigClient> wallConfigClientList;

        private List<WallConfigView> wallConfigViewList;

        public uint WallConfigUID
        {
            get
            {
                return wallConfigUID;
            }

            set
            {
                wallConfigUID = value;
            }
        }

        public bool WallConfigActive
        {
            get
            {
                return wallConfigActive;
            }
            set
            {
                wallConfigActive = value;
            }
        }

        public String WallConfigName
        {
            get
            {
                return wallConfigName;
            }
            set
            {
                wallConfigName = value;
            }
        }

        public uint WallConfigGridHorizontal
        {
            get
            {
                return wallConfigGridHorizontal;
            }

            set
            {
                wallConfigGridHorizontal = value;
            }
        }

        public uint WallConfigGridVertical
        {
            get
            {
                return wallConfigGridVertical;
            }

            set
            {
                wallConfigGridVertical = value;
            }
        }

        public uint WallConfigGridX
        {
            get
            {
                return wallConfigGridX;
            }

            set
            {
                wallConfigGridX = value;
            }
        }

        public uint WallConfigGridY
        {
            get
            {
                return wallConfigGridY;
            }

            set
            {
                wallConfigGridY = value;
            }
        }

        public List<WallConfigClient> WallConfigClientList
        {
            get
            {
                return wallConfigClientList;
            }

            set
            {
                wallConfigClientList = value;
            }
        }

        public List<WallConfigView> WallConfigViewList
        {
            get
            {
                return wallConfigViewList;
            }

            set
            {
                wallConfigViewList = value;
            }
        }

        /// <summary>
        /// Creates both lists empty so the wall can be cloned or serialized before any client or
        /// view is added.
        /// </summary>
        public WallConfig()
        {
            wallConfigClientList = new List<WallConfigClient>();
            wallConfigViewList = new List<WallConfigView>();
        }

        /// <summary>
        /// Cloning goes three levels down. Clients are copied directly, each WallConfigView copies
        /// its own WallView list, and the copy ends with no list shared with the original.
        /// </summary>
        public object Clone()
        {
            WallConfig retVal = (WallConfig)this.MemberwiseClone();
            retVal.wallConfigClientList = new List<WallConfigClient>();
            foreach (WallConfigClient wallConfigClient in this.wallConfigClientList)
            {
                retVal.wallConfigClientList.Add((WallConfigClient)wallConfigClient.Clone());
            }
            retVal.wallConfigViewList = new List<WallConfigView>();
            foreach (WallConfigView wallConfigView in this.wallConfigViewList)
            {
                retVal.wallConfigViewList.Add((WallConfigView)wallConfigView.Clone());
            }
            return retVal;
        }
    }
}
