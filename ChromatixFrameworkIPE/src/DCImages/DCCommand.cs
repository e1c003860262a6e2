/*
 * WPF commands bound to a DCImageVM that step its frame or result-set index or save files picked
 * in a save dialog. Frame stepping is guarded by CanExecute, while paging wraps around the result
 * list. The view model calls OnCanExecuteChanged on the frame commands after each index change so
 * bound buttons re-query their state. Save commands take their source files from the view model
 * and, for the post-filter copy, remember the chosen folder on it.
 */
using System;
using System.IO;
using System.Windows.Input;
using Microsoft.Win32;

namespace ChromatixFrameworkIPE.DCImages
{
    public abstract class DCCommand : ICommand
    {
        protected readonly DCImageVM m_vm;
        protected DCCommand(DCImageVM vm)
        {
            m_vm = vm;
        }
        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        public abstract void Execute(object parameter);

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// The sender is the view model, not the command; DCImageVM raises this on its previous and
        /// next commands at the end of every index refresh.
        /// </summary>
        protected internal void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(m_vm, EventArgs.Empty);
        }
    }

    public abstract class FrameCommand : DCCommand
    {
        /// <summary>
        /// DCImageVM links the previous and next frame commands to each other through this
        /// property.
        /// </summary>
        internal FrameCommand Sibling { get; set; }
        protected FrameCommand(DCImageVM vm) : base(vm) { }
    }

    internal class FramePrevCommand : FrameCommand
    {
        internal FramePrevCommand(DCImageVM vm) : base(vm) { }
        public override bool CanExecute(object parameter)
        {
            // Enabled only past the first frame, so this command never moves FrameIndex below
            // zero.
            return m_vm.FrameIndex > 0;
        }
        public override void Execute(object parameter)
        {
            m_vm.FrameIndex--;
        }
    }

    internal class FrameNextCommand : FrameCommand
    {
        internal FrameNextCommand(DCImageVM vm) : base(vm) { }
        public override bool CanExecute(object parameter)
        {
            // Enabled while a later frame exists: with 5 frames, index 3 can step to 4 but index 4
            // cannot step.
            return (m_vm.FrameIndex + 1 < m_vm.FramesLength);
        }
        public override void Execute(object parameter)
        {
            m_vm.FrameIndex++;
        }
    }

    internal class PageUpCommand : DCCommand
    {
        internal PageUpCommand(DCImageVM vm) : base(vm) { }
        public override void Execute(object parameter)
        {
            // With zero or one result sets there is nothing to page to; otherwise index 0 wraps to
            // the last set.
            if (m_vm.ProcessedResultsList.Count > 1)
            {
                if(m_vm.DataIndex == 0)
                {
                    m_vm.DataIndex = m_vm.ProcessedResultsList.Count - 1;
                }
                else
                {
                    m_vm.DataIndex--;
                }
            }
        }
    }

    internal class PageDownCommand : DCCommand
    {
        internal PageDownCommand(DCImageVM vm) : base(vm) { }
        public override void Execute(object parameter)
        {
            if (m_vm.ProcessedResultsList.Count > 1)
            {
                // Wraps from the last set back to the first, e.g. with 3 sets index 2 becomes 0.
                if (m_vm.DataIndex == m_vm.ProcessedResultsList.Count - 1)
                {
                    m_vm.DataIndex = 0;
                }
                else
                {
                    m_vm.DataIndex++;
                }
            }
        }
    }

    public class SaveAsVideoYUVCommand : DCCommand
    {
        internal SaveAsVideoYUVCommand(DCImageVM vm) : base(vm) { }
        public override void Execute(object parameter)
        {
            // The suggested name is the sequence name derived from the first frame, in that
            // frame's folder; the chosen path receives all listed frames joined together.
            var file = m_vm.GetVideoFile();
            var browser = new SaveFileDialog() {
                FileName            = file.Name,
                InitialDirectory    = file.DirectoryName
            };

            if (browser.ShowDialog() == true)
            {
                m_vm.SaveVideoFile(browser.FileName);
            }
        }
    }

    public class SaveForPOSTCommand : DCCommand
    {
        internal SaveForPOSTCommand(DCImageVM vm) : base(vm) { }
        public override void Execute(object parameter)
        {
            var file = m_vm.CurrentSimulatorData.PostFilt;
            var browser = new SaveFileDialog()
            {
                FileName = file.Name
            };
            // Starts in the folder remembered from the previous save, if one was stored.
            if (!string.IsNullOrWhiteSpace(m_vm.SaveForPostFolder)) { browser.InitialDirectory = m_vm.SaveForPostFolder; }

            if (browser.ShowDialog() == true)
            {
                // Remembers the chosen folder for the next save, then copies the post-filter file,
                // overwriting any file already at that path.
                m_vm.SaveForPostFolder = new FileInfo(browser.FileName).DirectoryName;
                file.CopyTo(browser.FileName, true);
            }
        }
    }
}
