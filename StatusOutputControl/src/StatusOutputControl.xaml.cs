/*
 * Shows a scrolling, coloured status log in a RichTextBox that any thread can feed through
 * AddText, AddLine and AddStatus. Callers only enqueue a MessageStruct and signal an
 * AutoResetEvent. A below-normal-priority worker thread, started in the constructor, drains the
 * queue and picks each message's colour with GetMessageColor. It groups consecutive same-coloured
 * messages into batches, and ShowMessage appends each batch on the application dispatcher. When
 * the dispatcher starts shutting down, m_exit and the event stop the worker.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;

namespace RalnoZa
{
    public partial class StatusOutputControl : UserControl
    {
        /// <summary>
        /// Built once in CreateAndLoadRichTextBox, so a later Loaded event keeps the existing
        /// document and its text.
        /// </summary>
        FlowDocument mcFlowDoc = null;
        Paragraph para = null;

        /// <summary>
        /// Set on the UI thread during shutdown and polled by the worker loop.
        /// </summary>
        private bool m_exit = false;
        /// <summary>
        /// Repeated Set calls collapse into one signal, but no message is lost because each wake
        /// drains the whole queue.
        /// </summary>
        private AutoResetEvent m_event;
        private ConcurrentQueue<MessageStruct> m_queue;
        private Thread m_thread;

        #region Strings
        /// <summary>
        /// Matched as case-insensitive substrings; GetMessageColor tests warnings first, then
        /// errors, then successes.
        /// </summary>
        private string[] ErrorStrings = new string[] { "error", "fail", "wrong", "exception", "Not Supported", "does not", "cannot", "not found", "can not", "Fatal", "out of range" };
        private string[] WarningStrings = new string[] { "warning" };
        private string[] SucceedStrings = new string[] { "finished", "loaded", "added", "found", "done", "succeed", "successful" };
        #endregion

        public StatusOutputControl()
        {
            InitializeComponent();

            // FindResource throws if either key is missing from the resource scope.
            Background = FindResource("Brush.ListView.Dark.Row.Normal.Background") as Brush;
            Foreground = FindResource("Brush.ListView.Dark.Row.Normal.Foreground") as Brush;

            m_queue = new ConcurrentQueue<MessageStruct>();
            m_event = new AutoResetEvent(false);
            m_exit = false;
            // Not marked as a background thread, so it would keep the process alive until
            // Dispatcher_ShutdownStarted ends it.
            m_thread = new Thread(ThreadFunction);
            m_thread.Priority = ThreadPriority.BelowNormal;
            m_thread.Start();

            this.Dispatcher.ShutdownStarted += Dispatcher_ShutdownStarted;
        }

        private void CreateAndLoadRichTextBox()
        {
            if (mcFlowDoc == null)
            {
                mcFlowDoc = new FlowDocument();
                para = new Paragraph();
                mcFlowDoc.Blocks.Add(para);
                richTextBox.Document = mcFlowDoc;
            }
        }

        public void AddText(string text, string color = "White")
        {
            // The colour name defaults to "White" and is never null here, so keyword colouring
            // never applies to these messages.
            m_queue.Enqueue(new MessageStruct(text, color, QCColor.White));
            m_event.Set();
        }

        public void AddText(string text, QCColor color)
        {
            // UseColor makes GetMessageColor take the QCColor directly, since ColorName is null.
            m_queue.Enqueue(new MessageStruct(text, null, color) { UseColor = true });
            m_event.Set();
        }

        public void AddLine(string text, string color)
        {
            // ThreadFunction appends another carriage return to every message, so a line added
            // here ends with two.
            AddText(text + "\r", color);
        }

        public void AddLine(string text, QCColor color)
        {
            AddText(text + "\r", color);
        }

        public void AddStatus(string msg)
        {
            if (msg != null)
            {
                // Null text is dropped. With no colour name and UseColor false, this is the only
                // entry point whose colour comes from keyword matching.
                m_queue.Enqueue(new MessageStruct(msg, null, QCColor.White));
                m_event.Set();
            }
        }

        /// <summary>
        /// An explicit colour name wins, then a QCColor, then keywords. For example, "Warning: file
        /// not found" turns yellow, not red, because warnings are tested before errors.
        /// </summary>
        private Color GetMessageColor(MessageStruct msg)
        {
            Color color = Colors.White;

            if (msg.ColorName != null)
            {
                QCColor qColor = QCColor.Parse(msg.ColorName);
                color = WPFUtilities.QCColorToMediaColor(qColor);
            }
            else if (msg.UseColor)
            {
                color = WPFUtilities.QCColorToMediaColor(msg.Color);
            }
            else if (Array.Exists(WarningStrings, (s) => { return msg.Message.IndexOf(s, StringComparison.OrdinalIgnoreCase) > -1; }))
            {
                color = Color.FromRgb(255, 255, 127);
            }
            else if (Array.Exists(ErrorStrings, (s) => { return msg.Message.IndexOf(s, StringComparison.OrdinalIgnoreCase) > -1; }))
            {
                color = Color.FromRgb(255, 127, 127);
            }
            else if (Array.Exists(SucceedStrings, (s) => { return msg.Message.IndexOf(s, StringComparison.OrdinalIgnoreCase) > -1; }))
            {
                color = Color.FromRgb(127, 255, 127);
            }

            return color;
        }

        public void Clear()
        {
            // Invoke is synchronous, so the caller waits until the text is gone; messages still
            // queued appear afterwards.
            Application.Current.Dispatcher.Invoke(
                new System.Action(
                    () =>
                    {
                        // Remove all existing text
                        var range = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
                        range.Text = "";
                    }));
        }

        private void ShowMessage(string message, Color color)
        {
            Application.Current.Dispatcher.Invoke(
                new System.Action(
                () =>
                {
                    BrushConverter bc = new BrushConverter();
                    // An empty range at the end; after Text is set it spans just the inserted
                    // text, so only that text is recoloured.
                    TextRange tr = new TextRange(richTextBox.Document.ContentEnd, richTextBox.Document.ContentEnd);

                    tr.Text = message;
                    try
                    {
                        tr.ApplyPropertyValue(TextElement.ForegroundProperty, new SolidColorBrush(color));
                    }
                    catch (FormatException) { }
                    richTextBox.ScrollToEnd();
                }));
        }

        private void ThreadFunction()
        {
            Color currColor = Colors.White;
            string message = "";
            int msgCount = 0;

            // The worker blocks on the event between bursts and checks m_exit after each wake.
            while (!m_exit)
            {
                m_event.WaitOne();

                while (!m_exit && m_queue.Count > 0)
                {
                    MessageStruct msg;

                    if (m_queue.TryDequeue(out msg))
                    {
                        Color color = GetMessageColor(msg);
                        // Flushes when the colour changes or a batch is full. From 0, messages
                        // 1–11 accumulate; on the 12th, msgCount is 11 and 11 > 10 flushes eleven,
                        // restarting the count at 1. A colour change short-circuits, so msgCount
                        // is not incremented.
                        if ((msgCount > 0 && color != currColor) ||
                            msgCount++ > 10)
                        {
                            ShowMessage(message, currColor);
                            message = "";
                            msgCount = 1;
                        }

                        // The dequeued message starts or joins the batch only after any flush, so
                        // it is never written in the previous colour.
                        currColor = color;
                        message += (msg.Message) + "\r";
                    }
                }
                // Writes whatever remains once the queue is empty, then waits for the next signal.
                if (!m_exit && msgCount > 0)
                {
                    ShowMessage(message, currColor);
                    message = "";
                    msgCount = 0;
                }
            }
        }

        private void StatusOutputControl_Loaded(object sender, RoutedEventArgs e)
        {
            CreateAndLoadRichTextBox();
        }

        private struct MessageStruct
        {
            public string Message;
            public string ColorName;
            public QCColor Color;
            public bool UseColor;
            public MessageStruct(string message, string colorName, QCColor color)
            {
                Message = message;
                ColorName = colorName;
                Color = color;
                UseColor = false;
            }
        }

        private void Dispatcher_ShutdownStarted(object sender, EventArgs e)
        {
            try
            {
                m_exit = true;
                m_event.Set();
                // Joins in 1 ms steps and pumps the dispatcher between them, so a ShowMessage
                // Invoke the worker may be blocked on can finish instead of deadlocking the join.
                while (!m_thread.Join(1))
                {
                    try
                    {
                        Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new System.Action(() => { }));
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void ClearMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Clear();
        }

        private void SelectAllMenuItem_Click(object sender, RoutedEventArgs e)
        {
            richTextBox.SelectAll();
        }

        private void CopyMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (richTextBox.Selection != null)
            {
                try
                {
                    // The clipboard call can throw, for example when another process holds the
                    // clipboard, so failure is reported instead of propagated.
                    Clipboard.SetDataObject(richTextBox.Selection.Text);
                }
                catch (Exception ex)
                {
                    Message.Show("Failed to copy text to clipboard: " + ex.Message);
                }
            }
        }

        private void ClearSelectionMenuItem_Click(object sender, RoutedEventArgs e)
        {
            TextRange tr = new TextRange(richTextBox.Document.ContentEnd, richTextBox.Document.ContentEnd);
            tr.Select(richTextBox.Document.ContentEnd, richTextBox.Document.ContentEnd);
        }
    }
}
