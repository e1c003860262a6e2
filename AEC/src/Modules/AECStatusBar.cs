using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Content of the initial tuning status window: the current step number, the message of that
    /// step and a progress bar.
    /// </summary>
    public class AECStatusBar : UserControl
    {
        private readonly TextBlock m_Message = new TextBlock { Margin = new Thickness(8), TextWrapping = TextWrapping.Wrap };
        private readonly ProgressBar m_Progress = new ProgressBar { Height = 16, Margin = new Thickness(8), Minimum = 0, Maximum = 100 };
        private int m_StepNumber = 1;
        private string m_Status;

        public AECStatusBar()
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(m_Message);
            panel.Children.Add(m_Progress);
            Content = panel;
        }

        /// <summary>
        /// Moves to the next step; its progress starts from zero.
        /// </summary>
        public void IncrementStepNumber()
        {
            m_StepNumber++;
            m_Progress.Value = 0;
            ShowMessage();
        }

        public void SetStatus(string message)
        {
            m_Status = message;
            ShowMessage();
        }

        /// <summary>
        /// Progress of the current step in percent; values above 100 show as 100.
        /// </summary>
        public void SetStatus(int progress)
        {
            m_Progress.Value = progress > 100 ? 100 : progress;
        }

        private void ShowMessage()
        {
            m_Message.Text = string.Format("Step {0}: {1}", m_StepNumber, m_Status);
        }
    }
}
