namespace AEScanTest.CsvFile
{
    /// <summary>
    /// Pass/fail value stored in AEScanData.DataResult.IsPass (0 fail, 1 pass; -1 stays "not run").
    /// </summary>
    public enum QCResult
    {
        FAIL = 0,
        PASS = 1
    }
}
