namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Point in 3D space
    /// </summary>
    public class Real3DPoint
    {
        #region data
        private float xCoord;
        private float yCoord;
        private float zCoord;
        #endregion
        #region Properties
        /// <summary>
        /// x coordinate
        /// </summary>
        public float XCoord
        {
            get { return xCoord; }
            set { xCoord = value; }
        }
        /// <summary>
        /// y coordinate
        /// </summary>
        public float YCoord
        {
            get { return yCoord; }
            set { yCoord = value; }
        }
        /// <summary>
        /// z coordinate
        /// </summary>
        public float ZCoord
        {
            get { return zCoord; }
            set { zCoord = value; }
        }
        #endregion

        /// <summary>
        /// All fields are floats, so MemberwiseClone yields a fully independent copy.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// "new" Real3DPoint
        /// </summary>
        public Real3DPoint()
        {
        }
    }
}
