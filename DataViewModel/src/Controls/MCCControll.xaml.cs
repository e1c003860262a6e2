/*
 * Shows a modal file-list dialog and returns the chosen files. GetFiles builds a window hosting
 * the control, binds a new MCCControllVM to it and blocks in ShowDialog. The command classes edit
 * the view model's FilesList; cancel and submit set Success and then call Dispose on the view
 * model's Disposer. Commands that change the list raise CanExecuteChanged on themselves or on
 * RemoveAll, so bound buttons re-check whether they are enabled.
 */
using DataViewModel.Modules;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace DataViewModel.Controls
{
  /// <summary>
  /// Логика взаимодействия для MCCControll.xaml
  /// </summary>
  public partial class MCCControll : UserControl, IDisposable
  {
    private readonly Window m_parent;

    public MCCControll(Window parent)
    {
      InitializeComponent();
      this.m_parent = parent;
    }

    /// <summary>
    /// Closing the host window ends the ShowDialog call in GetFiles.
    /// </summary>
    public void Dispose()
    {
      m_parent.Close();
    }

    public static FileInfo[] GetFiles(IEnumerable<FileInfo> files, string title, bool collectFrames)
    {
      var wind = new Window()
      {
        Width = 820,
        Height = 300,
      };
      var conrol = new MCCControll(wind);
      var vm = new MCCControllVM(conrol, files, title);
      conrol.DataContext = vm;
      wind.Content = conrol;
      wind.ShowDialog();

      // Returns null when Success is false, as after Cancel; otherwise the view model's
      // GetSortedFiles builds the result using collectFrames.
      return vm.Success ? vm.GetSortedFiles(collectFrames) : null;
    }
  }

  public abstract class BaseCommand : ICommand
  {
    public event EventHandler CanExecuteChanged;
    protected internal void OnCanExecuteChanged()
    {
      // Sends the view model as sender; WPF command sources re-query CanExecute when this event
      // fires.
      CanExecuteChanged?.Invoke(m_vm, EventArgs.Empty);
    }

    protected readonly MCCControllVM m_vm;
    public abstract bool CanExecute(object parameter);
    public abstract void Execute(object parameter);

    protected BaseCommand(MCCControllVM vm)
    {
      this.m_vm = vm;
    }
  }

  public class AddCommand : BaseCommand
  {
    private readonly string m_description;
    private readonly string m_filter;

    public AddCommand(MCCControllVM vm, string description, string filter) : base(vm)
    {
      this.m_description = description;
      this.m_filter = filter;
    }

    public override bool CanExecute(object parameter)
    {
      return true;
    }

    /// <summary>
    /// Selected paths are sorted with the default string comparer and then appended after any files
    /// already listed, so a selection arrives in name order; duplicates are not filtered.
    /// </summary>
    public override void Execute(object parameter)
    {
      var ofd = new Microsoft.Win32.OpenFileDialog();
      ofd.Title = m_description;

      ofd.Filter = m_filter;

      ofd.Multiselect = true;
      if (ofd.ShowDialog() == true)
      {
        var files = new List<string>(ofd.FileNames);
        files.Sort();

        foreach (var item in files)
          m_vm.FilesList.Add(new FileInfo(item));

        // Adding can take the list from empty to non-empty, so Remove All must re-check its
        // enabled state.
        m_vm.RemoveAll.OnCanExecuteChanged();
      }
    }

  }

  public class RemoveSelectedCommand : BaseCommand
  {
    public RemoveSelectedCommand(MCCControllVM vm) : base(vm)
    {
    }

    public override bool CanExecute(object parameter)
    {
      // A DataIndex below zero means no row is selected.
      return m_vm.DataIndex >= 0;
    }

    public override void Execute(object parameter)
    {
      // Checked again because Execute can be called without a prior CanExecute.
      if (!(m_vm.DataIndex < 0))
        m_vm.FilesList.RemoveAt(m_vm.DataIndex);

      this.OnCanExecuteChanged();
      // The removal may have emptied the list, so Remove All re-queries too.
      m_vm.RemoveAll.OnCanExecuteChanged();
    }
  }

  public class RemoveAllCommand : BaseCommand
  {
    public RemoveAllCommand(MCCControllVM vm) : base(vm)
    {
    }

    public override bool CanExecute(object parameter)
    {
      return m_vm.FilesList.Count > 0;
    }

    public override void Execute(object parameter)
    {
      m_vm.FilesList.Clear();
      this.OnCanExecuteChanged();
    }
  }

  public class CancleCommand : BaseCommand
  {
    public CancleCommand(MCCControllVM vm) : base(vm)
    {
    }

    public override bool CanExecute(object parameter)
    {
      return true;
    }

    public override void Execute(object parameter)
    {
      // Success is set before Dispose so GetFiles reads it once ShowDialog returns.
      m_vm.Success = false;
      m_vm.Disposer.Dispose();
    }
  }

  public class SubmitCommand : BaseCommand
  {
    public SubmitCommand(MCCControllVM vm) : base(vm)
    {
    }

    public override bool CanExecute(object parameter)
    {
      return true;
    }

    public override void Execute(object parameter)
    {
      // Success is set before Dispose so GetFiles reads it once ShowDialog returns.
      m_vm.Success = true;
      m_vm.Disposer.Dispose();
    }
  }
}
