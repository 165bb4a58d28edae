/*
 * Gateway choice: NoSMSGateway 0 is the default; the single gateway member is 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SMSGatewayType
    {
        NoSMSGateway = 0,
        ClickatellSMSGateway = 1
    }
}
