/*
 * Values 0–3 are explicit; the last four follow implicitly as 4–7, so inserting a member before
 * them renumbers them.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SendMailType
    {
        SendTextMessageNoPicture = 0,
        SendTextJpegAttachment = 1,
        SendTextJpegSvgAttachment = 2,
        SendHtmlJpegAttachment = 3,
        SendHtmlJpegSvgAttachment,
        SendHtmlJpegLinkedResourceIDRef,
        SendHtmlJpegSvgLinkedResourceIDRef,
        SendHtmlJpegSvgFtpUpload
    }
}
