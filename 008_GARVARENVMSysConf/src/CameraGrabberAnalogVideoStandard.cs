namespace GARVAREN.VM.SysConf
{
    //https://msdn.microsoft.com/de-de/library/windows/desktop/dd377565.aspx
    public enum CameraGrabberAnalogVideoStandard
    {

        /// <summary>
        /// Each standard occupies its own bit, so values can be combined with bitwise OR. For
        /// example, PAL_B | PAL_G gives 0x50.
        /// </summary>
        None = 0x00000000,

        // This entry covers National Television System Committee, or NTSC
        // (RS-170).  This is a TV standard widely used in North America and
        // thereabouts.  Sometimes called EIA-170.

        NTSC_M = 0x00000001,


        // This entry covers National Television Sytem Committee–Japan.
        // This standard is similar to RS-170, but has no 7.5 IRE black
        // level offset.

        NTSC_M_J = 0x00000002,


        /// <summary>
        /// Bit 0x8 is left unused between NTSC_433 and PAL_B.
        /// </summary>
        NTSC_433 = 0x00000004,

        // This entry covers variations of Phase Alternation Line, or
        // PAL, a TV standard widely used in Western Europe and elsewhere.
        // Includes PAL-B, PAL-D, PAL-G, PAL-H, and PAL-I.

        PAL_B = 0x00000010,

        PAL_D = 0x00000020,

        PAL_G = 0x00000040,

        PAL_H = 0x00000080,

        PAL_I = 0x00000100,

        PAL_M = 0x00000200,

        PAL_N = 0x00000400,

        PAL_60 = 0x00000800,

        SECAM_B = 0x00001000,

        SECAM_D = 0x00002000,

        SECAM_G = 0x00004000,

        SECAM_H = 0x00008000,

        SECAM_K = 0x00010000,

        SECAM_K1 = 0x00020000,

        SECAM_L = 0x00040000,

        SECAM_L1 = 0x00080000,

        PAL_N_COMBO = 0x00100000

    }
}
