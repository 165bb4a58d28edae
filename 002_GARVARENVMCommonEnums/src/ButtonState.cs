/*
 * Holds combinable button flags; zero means none is set, and ButtonOn | ButtonDisabled is 0x03.
 */
namespace GARVAREN.VM.CommonEnums
{
    using System;

    /// <summary>
    /// Enumeration ButtonState
    /// </summary>
    [Flags]
    public enum ButtonState
    {
        ButtonOn = 0x01,
        ButtonDisabled = 0x02,
        ButtonInvalid = 0x04,
    }
}
