/*
 * Every member is a distinct single bit, 0x01 through 0x200, so values can be OR-ed together.
 */
namespace cyraVel.Common0708
{
    public enum eLicenseModules
    {
        Bylg = 0x10, BylgMultiCo = 0x20, 

        Bylg2FA = 0x40,

        ITReturns = 0x04, 

        OthrForms = 0x01, 

        CHLN = 0x02,

        TBC = 0x08,

        SrvcTax = 0x80,

        ETds = 0x100,

        LCNS_COPY = 0x200
    }
}
