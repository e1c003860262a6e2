using System;
using System.Reflection;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// The Windows Script Host shell object (ProgID WScript.Shell), created late-bound; only
    /// CreateShortcut, which the Tools menu uses to read the target of a .lnk file.
    /// </summary>
    public class WshShell
    {
        private readonly object m_shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell", true));

        /// <summary>
        /// The shortcut object of the .lnk file at PathLink (an IWshShortcut).
        /// </summary>
        public object CreateShortcut(string PathLink)
        {
            return m_shell.GetType().InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, m_shell, new object[] { PathLink });
        }
    }
}
