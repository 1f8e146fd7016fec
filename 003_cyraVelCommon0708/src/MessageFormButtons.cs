/*
 * A flags enum of button bits; the combined members are ORs, e.g. OkEMailDetails = 0x7.
 */
using System;

namespace cyraVel.Common0708
{
    [Flags]
    public enum MessageFormButtons
    {
        Ok = 0x1,
        EMail = 0x2,
        OkEMail = Ok | EMail,

        Details = 0x4,
        OkDetails = Ok | Details,

        OkEMailDetails = Ok | EMail | Details
    }
}
