/*
 * Keeps one shared instance, created by a static initializer, whose SensorType and ISP the view's
 * combo boxes set and JPEGSimulation reads.
 */
namespace ChromatixExtension
{
    public sealed class CommandLineAssistantCommonData
    {
        private static CommandLineAssistantCommonData m_CommonData = new CommandLineAssistantCommonData();
        private CommandLineAssistantCommonData() { }

        public string SensorType { get; set; }
        public string ISP { get; set; }

        public static CommandLineAssistantCommonData Instance
        {
            get { return m_CommonData; }
        }
    }
}
