/*
 * Report option enums. eChqCash starts at 1, so Cash is 1 and Chq is 2.
 */
using cyraVel.Library0708;

namespace sellaVex.Library
{
    public enum eRepBillOrder { Client, Group, BillNo, BillDt, All };
    public enum eRepAllPartic { All, Partic };
    public enum eChqCash { Cash = 1, Chq };
    public enum eRepBillRetFiledStat { Filed = 0, NotFiled = 1, Both = 2 };
}
