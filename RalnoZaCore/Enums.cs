namespace RalnoZa
{
    public enum MessageResultType { None, OK, Cancel, Yes, No, YesToAll, Ok = OK }

    public enum MessageButtonTypes { OK, OKCancel, YesNo, YesNoCancel, YesToAll, Ok = OK, OkCancel = OKCancel }

    public enum MessageType { Info, Warning, Question, Error, Modal, Alert, Inform = Info }

    public enum IProgressMessageType { Text, Status, Information, Warning, Error, None, NONE = None, WarningMessage = Warning }

    /// <summary>
    /// Receives the progress of a long operation: messages and a percentage (outside 0..100
    /// means unknown).
    /// </summary>
    public interface IProgress
    {
        void UpdateProgress(string[] messages, int progress);
        void UpdateProgress(string message, int progress);
        void UpdateProgress(int progress);
        void UpdateProgress(string message, IProgressMessageType type = IProgressMessageType.Text);
    }

    /// <summary>
    /// Asks whether an existing file may be overwritten.
    /// </summary>
    public interface IOverwriteCheck
    {
        MessageResultType OverwriteCheck(string file, MessageButtonTypes type);
    }

    /// <summary>
    /// An object that writes itself as an XML element under a parent; paths inside it are
    /// written relative to the project root.
    /// </summary>
    public interface ISaveXml
    {
        System.Xml.Linq.XElement Save(System.Xml.Linq.XElement xparent, string projectRoot);
    }
}

namespace RalnoZa
{
    /// <summary>
    /// The light an image was taken under, as its colour temperature.
    /// </summary>
    public enum ColorTemperature
    {
        Invalid = -1,
        Auto = 0,
        X5400 = 5400,
        D65 = 6500,
        COLOR_TEMPERATURE_D65 = D65,
        ColorTemperature_6500K = D65,
    }
}
