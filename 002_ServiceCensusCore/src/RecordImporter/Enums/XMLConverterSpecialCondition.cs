namespace RecordImporter.Enums
{
    /// <summary>
    /// Names the source whose records a Converter writes.
    /// </summary>
    public enum XMLConverterSpecialCondition
    {
        GSuiteDeviceManager
    }
}
