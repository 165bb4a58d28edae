/*
 * Holds one event profile for an input: an active flag, a name, a priority, timer settings with a
 * weekly schedule number, and three lists of EventAction objects. The lists differ only by name
 * (activated, deactivated, quit); this class runs none of the actions. The constructor creates all
 * three lists. Clone copies the scalar settings and clones every action, so the copy owns separate
 * actions in the same order.
 */
using System;
using System.Collections.Generic;

namespace GARVAREN.VM.SysConf
{
  [System.Xml.Serialization.XmlInclude(typeof(EventProfilePrior))]
  [System.Xml.Serialization.XmlInclude(typeof(EventAction))]
  public class InputEventProfile : ICloneable
  {
    #region private
    private bool eventProfileActive;
    private string eventProfileName;
    private EventProfilePrior eventProfilePriority;
    private bool eventAutomaticTimer;
    /// <summary>
    /// Stored as given, with no range check here, so zero or negative values pass unchanged.
    /// </summary>
    private int eventTimeSeconds;
    private bool eventTimerControlled;
    /// <summary>
    /// A plain number kept apart from eventTimerControlled; nothing in this class ties the two
    /// together.
    /// </summary>
    private uint eventWeeklyScheduleUID;
    private List<EventAction> eventInputActivatedList;
    private List<EventAction> eventInputDeactivatedList;
    private List<EventAction> eventInputQuitList;
    #endregion
    #region Properties
    public bool EventProfileActive
    {
      get { return this.eventProfileActive; }
      set { this.eventProfileActive = value; }
    }

    public string EventProfileName
    {
      get { return this.eventProfileName; }
      set { this.eventProfileName = value; }
    }

    public EventProfilePrior EventProfilePriority
    {
      get { return this.eventProfilePriority; }
      set { this.eventProfilePriority = value; }
    }

    public bool EventAutomaticTimer
    {
      get { return this.eventAutomaticTimer; }
      set { this.eventAutomaticTimer = value; }
    }

    public int EventTimeSeconds
    {
      get { return this.eventTimeSeconds; }
      set { this.eventTimeSeconds = value; }
    }

    public bool EventTimerControlled
    {
      get { return this.eventTimerControlled; }
      set { this.eventTimerControlled = value; }
    }

    public uint EventWeeklyScheduleUID
    {
      get { return this.eventWeeklyScheduleUID; }
      set { this.eventWeeklyScheduleUID = value; }
    }

    public List<EventAction> EventInputActivatedList
    {
      get { return this.eventInputActivatedList; }
      set { this.eventInputActivatedList = value; }
    }

    public List<EventAction> EventInputDeactivatedList
    {
      get { return this.eventInputDeactivatedList; }
      set { this.eventInputDeactivatedList = value; }
    }

    public List<EventAction> EventInputQuitList
    {
      get { return this.eventInputQuitList; }
      set { this.eventInputQuitList = value; }
    }


    #endregion

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="InputEventProfile"/> class.
    /// </summary>
    public InputEventProfile()
      : base()
    {
      // Creating the lists here lets Clone iterate them without null checks. Setting one of the
      // list properties to null afterwards makes Clone throw NullReferenceException.
      eventInputActivatedList = new List<EventAction>();
      eventInputDeactivatedList = new List<EventAction>();
      eventInputQuitList = new List<EventAction>();
    }

    #region ICloneable Members

    public object Clone()
    {
      // After MemberwiseClone the three list fields still point at the original lists until each
      // one is replaced below.
      InputEventProfile clone = (InputEventProfile)this.MemberwiseClone();
      clone.eventInputActivatedList = new List<EventAction>();
      foreach (EventAction action in this.eventInputActivatedList)
      {
        // Each action is cloned, so editing an action in the copy leaves the original profile's
        // action unchanged.
        clone.eventInputActivatedList.Add((EventAction)action.Clone());
      }
      clone.eventInputDeactivatedList = new List<EventAction>();
      foreach (EventAction action in this.eventInputDeactivatedList)
      {
        clone.eventInputDeactivatedList.Add((EventAction)action.Clone());
      }
      clone.eventInputQuitList = new List<EventAction>();
      foreach (EventAction action in this.eventInputQuitList)
      {
        clone.eventInputQuitList.Add((EventAction)action.Clone());
      }
      return clone;
    }

    #endregion
  }
}
