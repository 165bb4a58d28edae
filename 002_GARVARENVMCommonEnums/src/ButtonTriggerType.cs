/*
 * Names what triggers a button; zero is Invalid, then down, up and hover.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ButtonTriggerType
    /// </summary>
    public enum ButtonTriggerType
    {
        Invalid = 0,
        ButtonDown = 1,
        ButtonUp = 2,
        Hover = 3,
    }
}
