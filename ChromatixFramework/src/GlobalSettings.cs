using System;
using System.Collections.Generic;
using RalnoZa;

using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Diagnostics;

/** 
* @file GlobalSettings.cs
* @brief File defines global setting accessible from a store.
*
* @ingroup ChromatixFramework
*/
namespace ChromatixFramework
{
/** 
* @class GlobalSettings
* @brief Utilities class to read/ write global settings.
*
* @ingroup ChromatixFramework
*/
    public class GlobalSettings
    {
        /** 
        * @brief Product version
        */
        private static string m_parserVersion = null;
        
        /** 
        * @brief XMLAttributesInline - boolean setting.
        * @retval true/false
        */
        public static bool XMLAttributesInline
        {
            get
            {
                bool defaultVal = true;
                // Defaults to true when no value is stored.
                return Settings.Instance.GetValue<bool>(null, null, null, "Global", "XMLAttributesInline", defaultVal);
            }
            set
            {
                Settings.Instance.SetValue<bool>(null, null, null, "Global", "XMLAttributesInline", value);
            }
        }
        /** 
        * @brief XMLAttributesFlags - attribute flags.
        */
        public static uint XMLAttributesFlags
        {
            get
            {
                // Default used only when no value is stored.
                uint defaultVal = 0x0160;
                return Settings.Instance.GetValue<uint>(null, null, null, "Global", "XMLAttributeFlags", defaultVal);
            }
            set
            {
                Settings.Instance.SetValue<uint>(null, null, null, "Global", "XMLAttributeFlags", value);
            }
        }
        /** 
        * @brief ValidateFiles - boolean to enable file validation.
        */
        public static bool ValidateFiles
        {
            get
            {
                bool defaultVal = false;
                return Settings.Instance.GetValue<bool>(null, null, null, "Global", "ValidateFiles", defaultVal);
            }
            set
            {
                Settings.Instance.SetValue<bool>(null, null, null, "Global", "ValidateFiles", value);
            }
        }
        /** 
        * @brief ParameterParser - string to hold parameter_parser.exe path.
        */
        public static string ParameterParser
        {
            get
            {
                // Stored under a different key layout from the other settings here, which pass
                // null in the third place; the getter and setter must keep the same keys. Empty
                // means no parser is configured.
                return Settings.Instance.GetValue<string>(null, null, "Global", "ParameterParser", "ParameterParser", "");
            }
            set
            {
                // Clears the cached version so the next read tests the new path.
                m_parserVersion = null;
                Settings.Instance.SetValue<string>(null, null, "Global", "ParameterParser", "ParameterParser", value);
            }
        }
        /** 
        * @brief ParameterParserVersion - string to hold product version.
        */
        public static string ParameterParserVersion
        {
            get
            {
                string parserpath = GlobalSettings.ParameterParser;
                // The test only runs while no version is cached, so a failed test with a set path
                // runs again on every read, each time waiting up to about five seconds.
                if ((string.IsNullOrWhiteSpace(m_parserVersion)) &&
                    (!string.IsNullOrWhiteSpace(parserpath)))
                {   // there is a valid entry, test it if we haven't yet done so
                    m_parserVersion = GlobalSettings.ParserTest(parserpath);
                }
                return (m_parserVersion);
            }
        }
        /** 
        * @brief ParserTest - Test the given file for a valid parameter parser exe.
        *
        * @param file - executable path.
        *
        * @retval parser response string
        */
        public static string ParserTest(string file)
        {
            string Response = null;

            if (File.Exists(file))
            {
                // Only one test runs at a time, since all runs share the one output list.
                m_outputMutex.WaitOne();
                m_output.Clear();
                // Exes offer no response when run with no arguments. 
                // Batch files produce the same error response as exes when run as we hope.
                ProcessStartInfo startInfo = new ProcessStartInfo(file);
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardInput = true;
                startInfo.RedirectStandardError = true;
                startInfo.UseShellExecute = false;
                startInfo.Arguments = "";
                try
                {
                    Process process = new Process();
                    Stopwatch Stopwatch = new Stopwatch();
                    process.StartInfo = startInfo;
                    process.OutputDataReceived += new DataReceivedEventHandler(ProcessOutputHandler);
                    process.ErrorDataReceived += new DataReceivedEventHandler(ProcessOutputHandler);
                    // Run with no arguments; a valid parser is expected to print a usage line and
                    // exit.
                    process.Start();
                    // some exes take an age to produce their first output (so first test might time out)
                    try { process.PriorityClass = ProcessPriorityClass.AboveNormal; }
                    catch { }
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    Stopwatch.Start();
                    do
                    {
                        // Pumps WPF messages so the UI stays responsive while waiting up to five
                        // seconds for exit.
                        WPFUtilities.DoEvents();
                    }
                    while (process != null && !process.HasExited && Stopwatch.ElapsedMilliseconds < 5000);
                    // A process still running after five seconds is killed and counts as a failed
                    // test.
                    if (process.HasExited)
                    {
                        Stopwatch.Reset();
                        Stopwatch.Start();
                        do
                        {
                            WPFUtilities.DoEvents();
                        }
                        while ((m_output.Count == 0) && (Stopwatch.ElapsedMilliseconds < 100));
                        if (!string.IsNullOrWhiteSpace(m_output.Find(x => x.ToLower().Contains("usage:"))))
                        {   // we got an expected response to a blank command line
                            // Output counts only when some line holds "usage:", any case; the
                            // answer is the first line with " V", or null when none has it.
                            Response = m_output.Find(x => x.Contains(" V"));   // nominated successful response
                        }
                    }
                    else
                    {
                        process.Kill();
                    }
                }
                catch { }
                m_outputMutex.ReleaseMutex();
            }
            return (Response);
        }
        /** 
        * @brief ProcessOutputHandler
        *
        * @param sender -
        * @param e - 
        *
        * @retval none
        */
        private static void ProcessOutputHandler(object sender, DataReceivedEventArgs e)
        {
            // A null Data marks the end of a stream and is not stored.
            if ((e != null) && (e.Data != null))
            {
                m_output.Add(e.Data);
            }
        }
        /** 
        * @brief m_outputMutex - object that holds the mutex.
        * @brief m_output - object that holds the temporary output.
        */
        private static ChromatixMutex m_outputMutex = new ChromatixMutex();
        /// <summary>
        /// Written from the handler threads of the reading process while the caller polls its
        /// count.
        /// </summary>
        private static List<string> m_output = new List<string>();
    }
}
