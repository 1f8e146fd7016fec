/*
 * Declares CSV reading error codes and a reader contract that yields single fields or whole
 * records, and reports whether more records remain.
 */
namespace abstraction.tattva.csv
{
    [System.Serializable]
    public enum CsvErrorCode
    {
        UnknownError,
        CorruptedData,
        BadStream,
        CantReadField
    }

    public interface iCsvStreamReader
    {
        string ReadField();
        string[] ReadRecord();
        bool MoreRecords { get; }
    }
}
