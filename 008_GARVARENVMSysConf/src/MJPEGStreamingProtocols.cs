/*
 * Names a stream protocol per camera family and transport, with NotAvailable as 0. Despite the
 * enum's name, members cover MJPEG, MPEG2, MPEG4 and H264, and the hundreds digit mostly follows
 * the codec.
 */
namespace GARVAREN.VM.SysConf
{
    public enum MJPEGStreamingProtocols
    {
        NotAvailable = 0,
        EvoxUdpMJPEG = 1,
        AxisHttpMJEPG = 2,
        ArecontHttpMJPEG = 3,
        MobotixHttpMJPEG = 4, 
        SonyHttpPTypeMJPEG = 5,
        PanasonicHttpMJPEG = 6,
        BoschHttpMJPEG = 7,
        JvcHttpMJPEG = 8,
        IQeyeHttpMJPEG = 9,
        BaslerHttpMJPEG = 10,
        SanyoHttpMJPEG = 11,
        ActiRtpMJPEG = 12,
        ActiTcpMJPEG = 13,
        SchneiderIntercomHttpMJPEG = 14,
        BoschRtpMJPEG = 15,
        BoschTcpMPEG = 16,
        SecuritonRtpMJPEG = 17,
        CommendHttpMJPEG = 18,
        Jvc2HttpMJPEG = 19,
        IdsFalcon = 20,
        DlogMsebx945VideoInMJPEG = 21,
        DlogMsmg104VideoInMJPEG = 22,
        YuanSc = 23,
        YuanScIY12 = 24,
        /// <summary>
        /// 31 stands alone; 25–30 and 32–40 have no member.
        /// </summary>
        MesaImagingTOF = 31,
        /// <summary>
        /// 41–43 hold the Axis HTTPS and HTTP members, including two H264 members below the 200
        /// range.
        /// </summary>
        AxisHttpsMJPEG = 41,
        AxisHttpsH264 = 42,
        AxisHttpH264 = 43,
        /// <summary>
        /// 100–108 are MPEG2 and MPEG4 members; FastRtpMPEG2 102 is the only MPEG2 one.
        /// </summary>
        AxisRtpMPEG4 = 100, 
        BoschRtpMEPG4 = 101,
        FastRtpMPEG2 = 102,
        FastRtpMPEG4 = 103,
        PanasonicRtpMPEG4 = 104,
        BoschTcpMPEG4 = 105, 
        AxisTcpMPEG4 = 106, 
        ActiRtpMPEG4 = 107,
        ActiTcpMPEG4 = 108,
        /// <summary>
        /// 200–234 are consecutive H264 members, so a new one appended here would take 235.
        /// </summary>
        AxisRtpH264 = 200,
        FastRtpH264 = 201,
        ArecontHttpH264 = 202,
        AxisTcpH264 = 203,
        SanyoRtpH264 = 204,
        PanasonicRtpH264 = 205,
        ActiRtpH264 = 206,
        ActiTcpH264 = 207,
        BoschRtpH264 = 208,
        BoschTcpH264 = 209,
        SecuritonRtpH264 = 210,
        PanasonicTcpH264 = 211, 
        SonyRtpH264 = 212,
        SonyTcpH264 = 213, 
        FastTcpH264 = 214,
        SecuritonTcpH264 = 215,
        FlirRtpH264 = 216,
        FlirTcpH264 = 217,
        YuanScH264 = 218,
        SecuriEyeRtpH264 = 219,
        SecuriEyeTcpH264 = 220, 
        BaslerRtpH264 = 221,
        BaslerTcpH264 = 222,
        OnvifRtpH264 = 223,
        OnvifTcpH264 = 224,
        JvcRtpH264 = 225,
        JvcTcpH264 = 226,
        ArecontRtpH264 = 227,
        ArecontTcpH264 = 228,
        XenicsRtpH264 = 229,
        XenicsTcpH264 = 230,
        Jvc2RtpH264 = 231,
        Jvc2TcpH264 = 232,
        OnvifHttpH264 = 233,
        OnvifHttpsH264 = 234,
        /// <summary>
        /// The Generic members take 300–305, above every vendor-named member.
        /// </summary>
        GenericHttpSingleJPEG = 300,
        GenericHttpMJPEG = 301,
        GenericRtpH264 = 302,
        GenericTcpH264 = 303,
        GenericHttpH264 = 304,
        GenericHttpsH264 = 305
    }
}
