/*
 * Five formats numbered by position, from Text at 0 to RTF at 4.
 */
namespace cyraVel.Common0708
{
    public enum eReportOutputFormat { Text, ODT, Excel_Csv, Xml, RTF }
}
