/*
 * Numbers the record type byte of a hex line. Properties (6) marks the record that ReadProperties
 * decodes, and ResetTargettoUpdateCenter and Echo tag frames that Port builds.
 */
namespace VelbeVex.Classess
{
    public enum RecordType
    {
        Data = 0x00,
        EndOfFile = 0x01,
        ExtendedSegmentAddress = 0x02,
        StartSegmentAddress = 0x03,
        ExtendedLinearAddress = 0x04,
        StartLinearAddress = 0x05,
        Properties = 0x06,
        ReadTarget = 0x07,
        ResetTargettoUpdateCenter = 0x08,
        StartDownloadingApplication = 0x09,
        SendingProgram = 0x0a,
        CheckProgram = 0x0b,
        LockFlashMemory = 0x0c,
        ResetToApplication = 0x0d,
        Echo = 0x0e,
    };
}
