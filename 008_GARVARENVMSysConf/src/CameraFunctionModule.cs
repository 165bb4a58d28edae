/*
 * Lists the function modules a camera can be assigned to, as explicit numbers from 0 to 32 with no
 * gaps. Zero is InvalidFunctionModule, so a field of this type that was never set reads as
 * invalid. Stored numbers map back to the right member only while each member keeps its value.
 */
namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Modul-Zuordnung der Kamera 
    /// </summary>
    public enum CameraFunctionModule
    {
        InvalidFunctionModule = 0,
        OutdoorObjectDetection = 1,
        IndoorObjectDetection = 2,
        SabotageProtection = 3,
        SubwayDetection = 4,
        ActivityDetection = 5,
        AbandonedLuggageDetection = 6,
        ItemRemovedDetection = 7,
        PanTiltAutoTracking = 8,
        NumberPlateRecognition = 9,
        TrafficModule = 10,
        FireSmokeDetection = 11,

        /// <summary>
        /// Each member has an explicit value, so reordering or inserting lines renumbers nothing;
        /// reusing a number would create an alias of an existing member instead.
        /// </summary>
        EvoxOutdoorDetection = 12,
        EvoxPanTiltAutoTracking = 13,
        ObjectClassificator = 14,
        FireDetection = 15,
        SmokeDetection = 16,
        LoiteringDetection = 17,
        PrivacyProtection = 18,
        OutdoorPEObjectDetection = 19,
        OutdoorCIPObjectDetection = 20,
        TamperProtection = 21,
        Observer3D = 22,
        PublicTransport = 23,

        ActivityDetectionBasic = 24,
        BarrierControlModule = 25,
        BarrierControlEX = 26,
        DetectionModule = 27,
        MonitorStrangerModule = 28,
        FaceRecognitionModule = 29,
        PersonIdentificationModule = 30,
        PersonIdentificationEX = 31,

        /// <summary>
        /// 32 is the highest value in use. The next module takes 33.
        /// </summary>
        CJ4NAnalytics = 32
    }
}
