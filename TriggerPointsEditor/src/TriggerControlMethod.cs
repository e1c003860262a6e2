/*
 * Static lookups that tie a trigger parameter to its control method. Only the
 * "trigger_pt_type_aec" and "trigger_pt_type_aec_hdr" types have a control method, read from a
 * child of the module's "control_method" parameter. GetTriggerStartAndEndPointNames uses that
 * child's text as a key into a fixed table, which names the two child parameters holding a range's
 * start and end. Plain "trigger_pt_type" ranges use "start" and "end"; every other type gets a
 * pair of empty names.
 */
using System;
using System.Collections.Generic;

namespace RalnoZa
{
    /// <summary>
    /// simple helper class
    /// </summary>
    public static class TriggerControlMethod
    {
        public static bool IsControlMethodRequiredForTrigger(Parameter parameter)
        {
            bool bRet = false;

            if (null != parameter)
            {
                switch (parameter.TypeName)
                {
                    case "trigger_pt_type_aec_hdr":
                    case "trigger_pt_type_aec":
                        bRet = true;
                        break;
                }
            }

            return bRet;
        }

        public static Parameter GetControlMethodParameter(Parameter parameter)
        {
            // Stays null for a null parameter or any type without a control method.
            Parameter param = null;

            if (null != parameter)
            {

                // The check and the switch below accept the same two type names, so a match in one
                // implies a match in the other.
                if (true == IsControlMethodRequiredForTrigger(parameter))
                {
                    switch (parameter.TypeName)
                    {
                        case "trigger_pt_type_aec_hdr":
                            param = parameter.Module["control_method"]["aec_hdr_control"];
                            break;

                        case "trigger_pt_type_aec":
                            param = parameter.Module["control_method"]["aec_exp_control"];
                            break;
                    }
                }
            }

            return param;
        }
        
        /// <summary>
        /// Keys are control-method texts and values name the start and end child parameters. Both
        /// control_gain_ratio and control_exp_gain_ratio map to the same
        /// exp_gain_start/exp_gain_end pair.
        /// </summary>
        static Dictionary<string, Tuple<string, string>> m_Dictionary = new Dictionary<string, Tuple<string, string>>
        {
            {"control_lux_idx",                 new Tuple<string, string>("lux_idx_start",              "lux_idx_end")},
            {"control_gain",                    new Tuple<string, string>("gain_start",                 "gain_end")},
            {"control_exp_time_ratio",          new Tuple<string, string>("exp_time_start",             "exp_time_end")},
            {"control_aec_exp_sensitivity_ratio",new Tuple<string, string>("aec_sensitivity_start",     "aec_sensitivity_end")},
            {"control_gain_ratio",              new Tuple<string, string>("exp_gain_start",             "exp_gain_end")},
            {"control_exp_gain_ratio",          new Tuple<string, string>("exp_gain_start",             "exp_gain_end")},
            {"default",                         new Tuple<string, string>("start",                      "end")}
         };


        public static Tuple<string, string> GetTriggerStartAndEndPointNames(Parameter parameter)
        {
            // Returned unchanged for a null parameter or an unlisted type name.
            Tuple<string, string> tup = new Tuple<string, string>("", "");

            if (null != parameter)
            {
                switch (parameter.TypeName)
                {
                    case "trigger_pt_type_aec_hdr":
                        {
                            // If the aec_hdr_control text is "control_gain", the pair is
                            // ("gain_start", "gain_end"). A text that is not a key in the table
                            // makes the indexer throw KeyNotFoundException.
                            string ctrlMethod = parameter.Module["control_method"]["aec_hdr_control"].Text;
                            tup = m_Dictionary[ctrlMethod];
                        }
                        break;

                    case "trigger_pt_type_aec":
                        {
                            string ctrlMethod = parameter.Module["control_method"]["aec_exp_control"].Text;
                            tup = m_Dictionary[ctrlMethod];
                        }
                        break;

                    case "trigger_pt_type":
                        tup = m_Dictionary["default"];
                        break;
                }
            }

            return tup;
        }
    }
}
