using System;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Default view of a monitor page. All fields are values or strings, so a memberwise copy is
    /// fully separate.
    /// </summary>
    public class PageDefaultView : ICloneable
    {
        #region Private Member Attributes
        private uint pageDefaultViewUID = 0;    // Unique ID for action UID
        private uint monitorPageLocalUID = 0;     // Monitor Page local UID            
        private string pageDefaultName;       // Monitor Page local view name
        /// <summary>
        /// The automatic-view UID is only used when this flag is true. 0 is the unset value for
        /// every UID here.
        /// </summary>
        private bool monitorConfigAutomaticViews = false; // Flag for automatic allocation of alarm views to monitors
        private uint monitorConfigAutomaticViewUID = 0; // View UID which is configured in the alarm session context menu
        #endregion

        #region Public Properties
        public uint PageDefaultViewUID
        {
            get { return pageDefaultViewUID; }
            set { pageDefaultViewUID = value; }
        }
        public uint MonitorPageLocalUID
        {
            get { return monitorPageLocalUID; }
            set { monitorPageLocalUID = value; }
        }
        public string PageDefaultName
        {
            get { return pageDefaultName; }
            set { pageDefaultName = value; }
        }
        public bool MonitorConfigAutomaticViews
        {
            get { return monitorConfigAutomaticViews; }
            set { monitorConfigAutomaticViews = value; }
        }
        public uint MonitorConfigAutomaticViewUID
        {
            get { return monitorConfigAutomaticViewUID; }
            set { monitorConfigAutomaticViewUID = value; }
        }
        #endregion

        /// <summary>
        /// Strings cannot be changed in place, so sharing them between copies is harmless.
        /// </summary>
        public object Clone()
        {
            object theClone = MemberwiseClone();

            return theClone;
        }
    }
}
