/*
 * Integer codes for receipt payment modes: 1 for cash, 2 for cheque.
 */
namespace sellaVex.Library
{
    public static class RcptPayMode
    {
        public const int Cash       = 1;
        public const int Cheque     = 2;
    }
}
