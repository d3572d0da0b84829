/*
 * Numbers message kinds 1 through 6 without gaps and sets the error kind apart at 0xFFFF.
 */
namespace CNConnector
{
    public enum CncMsg : ulong
    {
        CNCMSG_BYE = 5L,
        CNCMSG_CONFIG = 3L,
        CNCMSG_ERROR = 0xffffL,
        CNCMSG_LOG = 6L,
        CNCMSG_OOB = 4L,
        CNCMSG_PROFILE = 1L,
        CNCMSG_STATUS = 2L
    }
}
