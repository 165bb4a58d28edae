/*
 * Sequence run kinds 1–3; SequenceInvalid 0 is the default when unset.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SequenceType
    {
        SequenceInvalid = 0,
        SequenceRunOnce = 1,
        SequenceEndless = 2,
        SequenceActivityControlled = 3
    }
}
