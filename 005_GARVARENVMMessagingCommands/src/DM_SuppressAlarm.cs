/*
 * Carries one camera's alarm-suppression data: two integer percentage values and three flags, for
 * a false object, an overshoot and a bad trace. The constructor passes DM_SuppressAlarm to the
 * base class and stores the six values, and the getters return them unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_SuppressAlarm : XmlCommand
    {
        uint cameraUID;
        /// <summary>
        /// Both percentages are plain ints and no range such as 0 to 100 is enforced, so negative
        /// or larger values pass through unchanged.
        /// </summary>
        int percHorz;
        int percDisplace;
        bool falseObject;
        bool overshot;
        bool badTrace;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int PercHorz
        {
            get { return this.percHorz; }
        }

        [SoapIgnore]
        public int PercDisplace
        {
            get { return this.percDisplace; }
        }

        [SoapIgnore]
        public bool FalseObject
        {
            get { return this.falseObject; }
        }

        [SoapIgnore]
        public bool Overshot
        {
            get { return this.overshot; }
        }

        [SoapIgnore]
        public bool BadTrace
        {
            get { return this.badTrace; }
        }

        public DM_SuppressAlarm( uint cameraUID, int percHorz, int percDisplace, bool falseObject, bool overshot, bool badTrace )
            : base( XmlCommandID.DM_SuppressAlarm )
        {
            this.cameraUID = cameraUID;
            this.percHorz = percHorz;
            this.percDisplace = percDisplace;
            this.falseObject = falseObject;
            this.overshot = overshot;
            this.badTrace = badTrace;
        }
    }
}
