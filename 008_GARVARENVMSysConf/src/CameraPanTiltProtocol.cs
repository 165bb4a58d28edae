/*
 * Names the pan-tilt protocols a camera can use, grouped by number: 0 for none, then 1 to 9, 101
 * to 108 and 110 to 118. Every value is explicit, so the order of the lines has no effect on the
 * numbers.
 */
namespace GARVAREN.VM.SysConf
{
    public enum CameraPanTiltProtocol
    {
        NoPanTiltProtocol = 0,

        //Nur Evoxserver
        //Outdoor
        AxisGeneralIPDome = 1,
        SonyGeneralIPDome = 2,
        PanasonicGeneralIPDome = 3,
        BoschGeneralIPDome = 4,
        ValdaviaGeneralIPDome = 5,
        JvcGeneralIPDome = 6,
        OnvifGeneralIPDome = 7,
        
        //Indoor
        ValdaviaIPDome = 8,

        //Industrie
        Bosch_RCPIP_Protocol = 9,



        //Alle Server
        PelcoAnalogDome = 101,
        FlirAnalogDome = 102,
        PanasonicAnalogDome = 103,
        ValdaviaAnalogDome = 104,
        FlirThermoVision3kAnalogDome = 105,
        CMORAnalogDome = 106,
        CNBAnalogDome = 107,
        SynecticsAnalogDome = 108,

        //Bosch Dome - Outdoor
        Bosch_LTC237x = 111,
        Bosch_JVC_TK_C76 = 112,
        Bosch_Panasonic_WV_CS850 = 113,
        Bosch_Pelco_Spectra_D_Protocol = 114,
        Bosch_Pelco_Spectra_P_Protocol = 115,
        Bosch_Sensormatic_SpeedDome_Ultra = 116,
        Bosch_American_Dynamics_SpeedDome_Ultra = 117,
        Bosch_Sony_EVI_D100 = 118,
        /// <summary>
        /// Declared last but numbered 110, below Bosch_LTC237x; Enum.GetValues returns members
        /// sorted by value, so there it comes first in the Bosch group.
        /// </summary>
        Bosch_AutoDome = 110,

    }
}
