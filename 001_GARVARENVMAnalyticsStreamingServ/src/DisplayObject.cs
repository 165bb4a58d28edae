namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Contain task for object display, contain covert objedt data in new structure
    /// </summary>
    public class DisplayObject : System.ICloneable
    {
        #region VARIABLES
        public uint DisplayID;
        public MetaData.ElementID ElementId;
        /// <summary>
        /// Holds the element cast to its concrete type (Rectangle, Circle, and so on); readers must
        /// cast by ElementId.
        /// </summary>
        public object DisplayObjData;
        #endregion

        #region PUBLIC_METHODS
        /// <summary>
        /// Contain task for object display, contain covert objedt data in new structure constructor
        /// </summary>
        /// <param name="displayID"></param>
        /// <param name="elementId"></param>
        /// <param name="displayObjData"></param>
        public DisplayObject(uint displayID, MetaData.ElementID elementId, object displayObjData)
        {
            DisplayID = displayID;
            ElementId = elementId;
            DisplayObjData = displayObjData;
        }
        /// <summary>
        /// Support for cloning objects
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy: the clone shares the same DisplayObjData instance, so changing the
            // shape object through one copy is visible through the other.
            return MemberwiseClone();
        }
        #endregion
    }
}
