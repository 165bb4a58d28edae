/*
 * Holds five independent boolean flags, each starting true and read or written through a plain
 * property with no checks, side effects or change notification.
 */
namespace GARVAREN.VM.MetaData
{
    public class FilterParameter
    {

        /// <summary>
        /// Each backing field is initialised to true, so a new instance has every option switched
        /// on until a caller turns one off.
        /// </summary>
        private bool preAlarmObjects = true;
        public bool PreAlarmObjects
        {
            get { return preAlarmObjects; }
            set { preAlarmObjects = value; }
        }


        private bool sleepingObjects = true;
        public bool SleepingObjects
        {
            get { return sleepingObjects; }
            set { sleepingObjects = value; }
        }

        private bool objectTraces = true;
        public bool ObjectTraces
        {
            get { return objectTraces; }
            set { objectTraces = value; }
        }

        private bool detectionZones = true;
        public bool DetectionZones
        {
            get { return detectionZones; }
            set { detectionZones = value; }
        }

        /// <summary>
        /// Setting one flag never changes the others.
        /// </summary>
        private bool showDiagnosticInfo = true;
        public bool ShowDiagnosticInfo
        {
            get { return showDiagnosticInfo; }
            set { showDiagnosticInfo = value; }
        }


    }
}
