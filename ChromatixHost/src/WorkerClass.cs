/*
 * Runs a callback's work function on its own STA thread and reports progress either to an optional
 * modal progress window or to the host window. The constructor stores the parameters, builds the
 * thread, optionally shows the window and locks the host UI, then starts the thread. The thread
 * calls the work function, passes its result to the done function, and then either closes the
 * window and unlocks the UI or clears the host progress. Button clicks in the window are forwarded
 * to the callback with the same parameters.
 */
using ChromatixFramework;
using System;

namespace ChromatixHost
{
    public class WorkerClass : IWorkerService
    {
        private System.Threading.Thread m_thread;
        private uint m_intParam;
        private object m_objectParam;
        private MainWindow m_host;
        private WorkerResult m_result;
        private IWorkerCallback m_cb;
        private WorkerModalWindow m_window;

        public WorkerClass(IWorkerCallback cb, MainWindow host, uint intParam, object objectParam, bool modal)
        {
            m_cb = cb;
            m_host = host;
            m_intParam = intParam;
            m_objectParam = objectParam;
            m_result = WorkerResult.OK;
            m_thread = new System.Threading.Thread(WorkerThread);
            // The apartment state has to be set before the thread is started, otherwise
            // SetApartmentState throws.
            m_thread.SetApartmentState(System.Threading.ApartmentState.STA);
            if (modal == true)
            {
                m_window = new WorkerModalWindow();
                m_window.Owner = host;
                m_window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                // The host UI stays locked while the modal window is open and is unlocked at the
                // end of WorkerThread.
                UILocked = true;
                m_window.OKClicked += Window_OKClicked;
                m_window.CancelClicked += Window_CancelClicked;
                m_window.Show();
            }
            m_thread.Start();
        }

        void Window_CancelClicked(object sender, EventArgs e)
        {
            // Only an OK result is turned into Cancelled, so any other result stays as it is, yet
            // the callback is always told Cancelled.
            if (m_result == WorkerResult.OK)
            {
                m_result = WorkerResult.Cancelled;
            }
            m_cb.Worker_ClickFunction(this, m_intParam, m_objectParam, WorkerResult.Cancelled);
        }

        void Window_OKClicked(object sender, EventArgs e)
        {
            m_cb.Worker_ClickFunction(this, m_intParam, m_objectParam, WorkerResult.OK);
        }


        public void WorkerProgress(int percent, string title, string message, bool okButton, bool cancelButton) 
        {
            if (m_window != null)
            {
                // Invoke runs the update synchronously on the window's dispatcher thread, so it
                // can be called from the worker thread.
                m_window.Dispatcher.Invoke(new Action(() =>
                {
                    m_window.OKEnabled = okButton;
                    m_window.CancelEnabled = cancelButton;
                    // A null message or title keeps the current text, while the buttons and
                    // progress are always updated.
                    if (message != null)
                    {
                        m_window.Message = message;
                    }
                    if (title != null)
                    {
                        m_window.Title = title;
                    }
                    m_window.Progress = percent;
                }));
            }
            else
            {
                m_host.UpdateProgress(message, percent);
            }
        }

        

        public WorkerResult WorkerResult 
        { 
            get 
            { 
                return m_result; 
            }
            set
            {
                m_result = value;
            }
        }

        public bool UILocked
        {
            get
            {
                return m_host.UILocked;
            }
            set
            {
                m_host.UILocked = value;
            }
        }

        protected void WorkerThread()
        {
            m_result = m_cb.Worker_WorkFunction(this, m_intParam, m_objectParam);
            m_cb.Worker_DoneFunction(this, m_intParam, m_objectParam, m_result);
            if (m_window != null)
            {
                m_window.Dispatcher.Invoke(new Action(() => m_window.Close()));
                m_window = null;
                UILocked = false;
            }
            else
            {
                // Without a window, an empty message and zero percent reset the host's progress
                // display.
                m_host.UpdateProgress("", 0);
            }
        }
    }
}
