/*
 * Object classes 0–3; NoClassification 0 is the default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum ObjectClassification
    {
        NoClassification = 0,
        Other = 1,
        Person = 2,
        Vehicle = 3
    }
}
