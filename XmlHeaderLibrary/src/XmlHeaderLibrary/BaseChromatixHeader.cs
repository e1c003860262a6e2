/*
 * Holds the shared base for chromatix header converters, which take a parsed XML object and
 * produce header data. Subclasses override mapHeaderData to consume that object and must implement
 * getManagedHeaderData to return their header struct boxed. The base versions of the mapping and
 * binary-file hooks do no mapping or file work; they only return a fixed result. The only instance
 * state declared here is a protected raw pointer left to subclasses. The other protected helpers
 * keep no state: they count delimited values in a string, test an integer against allowed control
 * types, turn direction text into HystDirectionType, and translate each XML header namespace's
 * control-variable enum into the shared ControlVariableType.
 */
using System;


namespace XmlHeaderLibrary
{
    /// <summary>
    /// Among the members shown, the raw pointer field is what needs the unsafe modifier. Disposal
    /// follows the standard pattern: the public Dispose forwards to the virtual Dispose(bool) with
    /// true. A subclass that holds resources overrides Dispose(bool) and should call
    /// base.Dispose(disposing) so the base step still runs.
    /// </summary>
    public unsafe abstract class BaseChromatixHeader : IDisposable
    {
        /// <summary>
        /// The base class never assigns or reads this pointer, so any subclass that sets it decides
        /// what it points to and who owns and frees that memory. As a raw pointer it is not tracked
        /// by the garbage collector, which never moves or frees what it addresses.
        /// </summary>
        protected void* m_chromatixData;

        /// <summary>
        /// Takes Object, so an implementation must cast to its own XML type and decide what to
        /// return for a wrong type or null. The bool reports whether mapping succeeded.
        /// The per-module mappings into the native chromatix structs are native code of the
        /// mixed-mode assembly; without one, nothing is mapped and the result is false.
        /// </summary>
        virtual public bool mapHeaderData(Object xmlData)
        {
            // GetType reports the runtime type of the instance, so the line names the concrete
            // subclass that did not override this hook, not BaseChromatixHeader. xmlData is
            // ignored entirely, even when it is null.
            Console.WriteLine("mapHeaderData::Error: no native mapping for {0}", GetType().Name);
            // Returning false rather than throwing leaves it to the caller to treat an unmapped
            // header as a failed conversion.
            return false;
        }
        /// <summary>
        /// Returning a struct through ValueType boxes it. A caller casts the result back to the
        /// concrete struct type, and that unboxing cast yields a copy, so edits to the copy do not
        /// reach the boxed value that was returned.
        /// </summary>
        abstract public ValueType getManagedHeaderData();

        /// <summary>
        /// Does no setup; the pointer field starts out null through default field initialization.
        /// </summary>
        public BaseChromatixHeader()
        {

        }

        /// <summary>
        /// The base version ignores the file name, reads nothing and returns true for any argument,
        /// including null. A subclass that does not override it therefore reports success, and a
        /// true result alone does not show that data was parsed.
        /// </summary>
        virtual public bool parseBinaryData(String dataFileName)
        {
                return true;
        }
        
        /// <summary>
        /// Like parseBinaryData, the base writes no file and returns true for any name. An override
        /// decides what generating means and what it returns on failure.
        /// </summary>
        virtual public bool generateBinaryData(String dataFileName)
        {
                return true;
        }

        /// <summary>
        /// Counts the values in a whitespace- or comma-separated list, such as XML text content,
        /// without checking that they are numbers. Null gives 0. Example: " 1.5, 2,,3\r\n" is
        /// trimmed, then split into "1.5", "", "2", "", "3"; the empty pieces are dropped, so the
        /// result is 3. Text like "a b" gives 2 even though neither piece is numeric.
        /// </summary>
        protected int getRegularArraySize(String inData)
        {
            if (inData == null)
                return 0;

            // Trim uses the full Unicode whitespace set. Leading or trailing characters such as a
            // form feed or a non-breaking space, which are not in the delimiter list below, are
            // removed here instead of being attached to the first or last token.
            inData = inData.Trim();
            char[] delimiterChars = { ' ', ',', '\t', '\n', '\r' };
            // RemoveEmptyEntries makes a run of delimiters, such as ", " or a CR LF pair, act as
            // one separator. Without it, each extra delimiter would add an empty entry and raise
            // the count. Whitespace inside the text that is not one of these five characters does
            // not split, so two values joined by a non-breaking space count as one.
            string[] regularArray = inData.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            // The count is the only result: the tokens themselves are neither parsed nor kept.
            return regularArray.Length;
        }

        /// <summary>
        /// Returns true when var1 equals at least one of the three expected values. Order does not
        /// matter and repeated values are allowed: (2, 0, 1, 2) gives true and (3, 0, 1, 2) gives
        /// false.
        /// </summary>
        protected bool checkcontroltype(int var1, int exp1, int exp2, int exp3)
        {
            if (var1 != exp1 && var1 != exp2 && var1 != exp3)
                return false;
            
            return true;
        }

        /// <summary>
        /// Two-value form of the same membership test, for callers with only two valid control
        /// types: (1, 0, 1) gives true and (5, 0, 1) gives false.
        /// </summary>
        protected bool checkcontroltype(int var1, int exp1, int exp2)
        {
            if (var1 != exp1 && var1 != exp2)
                 return false;
            else
                return true;
        }

        /// <summary>
        /// Converts direction text from XML into HystDirectionType. Only the exact uppercase words
        /// UPWARD and DOWNWARD select a single direction. Every other string, including a lowercase
        /// spelling of either word, falls through to HYST_DIR_BIDIRECTION without any error, so a
        /// misspelt value silently becomes bidirectional.
        /// </summary>
        protected HystDirectionType mapHystDirectionType(string dirType)
        {
            // String.CompareTo is the culture-sensitive instance comparison, and 0 means the two
            // strings compare equal. Because it is called on dirType, a null argument throws
            // NullReferenceException before any branch is chosen, so callers must pass a non-null
            // string.
            if (dirType.CompareTo("UPWARD") == 0)
            { return HystDirectionType.HYST_DIR_UPWARD; }
            else if (dirType.CompareTo("DOWNWARD") == 0)
            { return HystDirectionType.HYST_DIR_DOWNWARD; }
            else
            { return HystDirectionType.HYST_DIR_BIDIRECTION; }

        }

        /// <summary>
        /// Virtual step of the dispose pattern. disposing is true when reached from the public
        /// Dispose. False, as a subclass finalizer would pass, skips managed cleanup, since other
        /// managed objects may already have been finalized at that point.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Reached only on the disposing path; any unmanaged cleanup belongs in a subclass
                // override, outside this branch.
                releaseManagedResources();
            }
        }

        private void releaseManagedResources()
        {
            
        }

        /// <summary>
        /// Public IDisposable entry; runs the shared cleanup with disposing set to true. No
        /// disposed flag is kept, so a second call repeats the same steps, and overrides of
        /// Dispose(bool) should tolerate running more than once.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to run a finalizer for this instance. Cleanup already done in
            // Dispose is then not repeated by a finalizer a subclass may declare.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Translates the IFE main namespace's control-variable enum into the shared
        /// ControlVariableType, one case per listed member, fifteen in all. Each XML header
        /// namespace declares its own enum type, so each needs its own method with matching cases.
        /// A member not listed here, or an integer cast to the enum that names no member, reaches
        /// default and becomes CONTROL_TRIGGER_LUXINDEX without an error. A new schema member
        /// therefore needs its own case to map correctly.
        /// </summary>
        protected ControlVariableType MapIfeMainControlVariable(xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type inXmlType)
        {
            // The switch matches on enum values, not member names as text. Reordering the cases
            // does not change any result, because each case returns at once.
            switch (inXmlType)
            {
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                // control_pass maps to CONTROL_TRIGGER_MODE. The same pairing appears in every
                // mapper in this class, so a change here has to be repeated in all eight methods
                // to keep them consistent.
                case xmlheader_fensalix_ife_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                // Fallback for unlisted values. It returns the same result as control_lux_idx, so
                // the returned value cannot distinguish a lux-index control from an unmapped one.
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }
        
        /// <summary>
        /// Same fifteen-case table as MapIfeMainControlVariable, for the BPS main namespace. Its
        /// enum type has the same name as the IFE one but lives in a different namespace, so the
        /// two are distinct types and cannot be passed to each other's mapper.
        /// </summary>
        protected ControlVariableType MapBpsMainControlVariable(xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type inXmlType)
        {
            switch (inXmlType)
            {
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                case xmlheader_fensalix_bps_main.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                // Unlisted BPS main values also become CONTROL_TRIGGER_LUXINDEX.
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }

        /// <summary>
        /// Same fifteen pairings for the IPE main namespace. Its enum is nested under a different
        /// chromatix type name than the IFE and BPS ones; only the parameter type differs, not the
        /// mapping.
        /// </summary>
        protected ControlVariableType MapIpeMainControlVariable(xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type inXmlType)
        {
            switch (inXmlType)
            {
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                case xmlheader_fensalix_ipe_main.chromatix_lrme10TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }
        
                /// <summary>
                /// Same fifteen-case table for the SW main namespace. None of the four main mappers
                /// lists a custom control member, so any value beyond those fifteen falls to
                /// CONTROL_TRIGGER_LUXINDEX.
                /// </summary>
                protected ControlVariableType MapSwMainControlVariable(xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type inXmlType)
        {
            switch (inXmlType)
            {
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                case xmlheader_fensalix_sw_main.chromatix_tintless20TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }
        /// <summary>
        /// Variant for the IFE ss namespace: the same fifteen pairings as the main mappers plus
        /// three custom members, eighteen cases in all. The shared pairings must match the main
        /// mappers, so editing one means editing the other seven methods too.
        /// </summary>
        protected ControlVariableType MapIfeSsControlVariable(xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type inXmlType)
        {
            switch (inXmlType)
            {
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                //== CUSTOM ==
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_custom_aec1:
                    // The three custom members map in order to CUSTOM1, CUSTOM2 and CUSTOM3. The
                    // third is control_custom_awb1, not a third aec member, so the CUSTOM numbers
                    // follow position in this list, not the member names.
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM1;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_custom_aec2:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM2;
                case xmlheader_fensalix_ife_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_custom_awb1:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM3;
                // Unlisted values still fall to CONTROL_TRIGGER_LUXINDEX, the same as in the main
                // mappers, custom members excepted.
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }
        
        /// <summary>
        /// BPS ss counterpart of MapIfeSsControlVariable, with the same eighteen cases including
        /// the three custom ones. The parameter is this namespace's own enum type, so it cannot
        /// take an IFE ss value.
        /// </summary>
        protected ControlVariableType MapBpsSsControlVariable(xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type inXmlType)
        {
            switch (inXmlType)
            {
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                //== CUSTOM ==
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_custom_aec1:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM1;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_custom_aec2:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM2;
                case xmlheader_fensalix_bps_ss.chromatix_pedestal13TypeControl_variablesControl_var_type.control_custom_awb1:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM3;
                // As in the IFE ss mapper, anything outside the eighteen listed members becomes
                // CONTROL_TRIGGER_LUXINDEX.
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }

        /// <summary>
        /// IPE ss counterpart with eighteen cases. The enum is nested under the same chromatix type
        /// name as in MapIpeMainControlVariable but comes from the ss namespace, so the two are
        /// separate types.
        /// </summary>
        protected ControlVariableType MapIpeSsControlVariable(xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type inXmlType)
        {
            switch (inXmlType)
            {
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                //== CUSTOM ==
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_custom_aec1:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM1;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_custom_aec2:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM2;
                case xmlheader_fensalix_ipe_ss.chromatix_lrme10TypeControl_variablesControl_var_type.control_custom_awb1:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM3;
                // Unlisted IPE ss values also become CONTROL_TRIGGER_LUXINDEX.
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }
        /// <summary>
        /// SW ss counterpart, the last of the four ss mappers, with the same eighteen cases. As in
        /// the others, custom awb1 becomes CUSTOM3 and the custom members map by position.
        /// </summary>
        protected ControlVariableType MapSwSsControlVariable(xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type inXmlType)
        {
            switch (inXmlType)
            {
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_lux_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_gain:
                    return ControlVariableType.CONTROL_TRIGGER_SENSORGAIN;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_drc_gain:
                    return ControlVariableType.CONTROL_TRIGGER_DRCGAIN;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_exp_time_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_ET_RATIO;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_aec_exp_sensitivity_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_exp_gain_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_cct:
                    return ControlVariableType.CONTROL_TRIGGER_CCT;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_total_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_TOTALSCALE_RATIO;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_lens_position:
                    return ControlVariableType.CONTROL_TRIGGER_LENSPOSITION;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_led_idx:
                    return ControlVariableType.CONTROL_TRIGGER_LEDINDEX;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_led_sensitivity:
                    return ControlVariableType.CONTROL_TRIGGER_LED_SENSITIVITY;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_post_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_POSTSCALE_RATIO;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_lens_zoom:
                    return ControlVariableType.CONTROL_TRIGGER_LENSZOOM;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_pre_scale_ratio:
                    return ControlVariableType.CONTROL_TRIGGER_PRESCALE_RATIO;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_pass:
                    return ControlVariableType.CONTROL_TRIGGER_MODE;
                //== CUSTOM ==
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_custom_aec1:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM1;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_custom_aec2:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM2;
                case xmlheader_fensalix_sw_ss.chromatix_tintless20TypeControl_variablesControl_var_type.control_custom_awb1:
                    return ControlVariableType.CONTROL_TRIGGER_CUSTOM3;
                // Same fallback as every other mapper: any unlisted SW ss value is reported as
                // CONTROL_TRIGGER_LUXINDEX.
                default:
                    return ControlVariableType.CONTROL_TRIGGER_LUXINDEX;
            }
        }


    }
}
