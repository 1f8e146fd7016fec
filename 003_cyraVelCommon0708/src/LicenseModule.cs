/*
 * Declares LicenseModule, a long-backed flags enum whose members are each a single bit, so values
 * combine with |, e.g. ITax | FA = 0x101.
 */
using System;

namespace  cyraVel.Common0708
{
    [Flags]
    public enum LicenseModule : long
    {
        ITax =     0x00001,
        OtherForms =     0x00002,
        Challan =     0x00004,
        ItReturn =0x00008,  

        FA =     0x100,
        eTds =       0x200,        
        Billing =    0x1000,
        Bill2Fa =    0x2000,
        ServiceTax =   0x8000,
   
        MultiCoBillg =0x10000,
        MultiLicnse = 0x20000,
        MultiInstance =0x40000,
    }

}
