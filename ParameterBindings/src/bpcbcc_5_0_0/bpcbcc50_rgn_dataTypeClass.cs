/*
 * Wraps one parameter node and exposes eight of its named children, each both as the raw child
 * node and as an int view that reads from and writes to that child's Value. Nothing is cached:
 * every accessor looks its child up by name on the currently bound node, so rebinding through
 * Parameter changes what all of them return. Change notifications from the bound node are relayed
 * through this object's own Modified event.
 */
namespace bpcbcc_5_0_0
{
    using System;

    public class bpcbcc50_rgn_dataTypeClass
    {
        /// <summary>
        /// Bound node, null until a non-null node is passed to the constructor or assigned through
        /// Parameter; every property below dereferences it, so it must be bound before any of them
        /// is used.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// A null argument is allowed and leaves the wrapper unbound, so an empty instance can be
        /// created first and bound later through Parameter.
        /// </summary>
        public bpcbcc50_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        /// <summary>
        /// Re-raises the bound node's change with this wrapper as sender and a fresh EventArgs, so
        /// subscribers never see the original sender or arguments.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Detaches from the previous node before attaching to the new one, so rebinding leaves a
        /// single subscription and the old node no longer reaches Modified. The argument must be
        /// non-null: the subscription dereferences it, and by then the old node has already been
        /// released.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        public event EventHandler Modified;

        /// <summary>
        /// Looks the child up by name on each call rather than caching it, so the result always
        /// follows the currently bound node.
        /// </summary>
        public RalnoZa.Parameter bcc_offsetParameter
        {
            get
            {
                return this.m_parameter["bcc_offset"];
            }
        }

        public RalnoZa.Parameter bpc_offsetParameter
        {
            get
            {
                return this.m_parameter["bpc_offset"];
            }
        }

        public RalnoZa.Parameter cold_pixel_correction_disableParameter
        {
            get
            {
                return this.m_parameter["cold_pixel_correction_disable"];
            }
        }

        public RalnoZa.Parameter correction_thresholdParameter
        {
            get
            {
                return this.m_parameter["correction_threshold"];
            }
        }

        public RalnoZa.Parameter fmaxParameter
        {
            get
            {
                return this.m_parameter["fmax"];
            }
        }

        public RalnoZa.Parameter fminParameter
        {
            get
            {
                return this.m_parameter["fmin"];
            }
        }

        public RalnoZa.Parameter hot_pixel_correction_disableParameter
        {
            get
            {
                return this.m_parameter["hot_pixel_correction_disable"];
            }
        }

        /// <summary>
        /// Reads by casting the child's Value to int and writes the int straight back to Value; the
        /// other int properties below follow the same pattern on their own child.
        /// </summary>
        public int bcc_offset
        {
            get
            {
                return (int) this.bcc_offsetParameter.Value;
            }
            set
            {
                this.bcc_offsetParameter.Value = value;
            }
        }

        public int bpc_offset
        {
            get
            {
                return (int) this.bpc_offsetParameter.Value;
            }
            set
            {
                this.bpc_offsetParameter.Value = value;
            }
        }

        /// <summary>
        /// Kept as an int like the other fields; no range or zero/non-zero check is applied here,
        /// so any int passes straight to the node.
        /// </summary>
        public int cold_pixel_correction_disable
        {
            get
            {
                return (int) this.cold_pixel_correction_disableParameter.Value;
            }
            set
            {
                this.cold_pixel_correction_disableParameter.Value = value;
            }
        }

        public int correction_threshold
        {
            get
            {
                return (int) this.correction_thresholdParameter.Value;
            }
            set
            {
                this.correction_thresholdParameter.Value = value;
            }
        }

        public int fmax
        {
            get
            {
                return (int) this.fmaxParameter.Value;
            }
            set
            {
                this.fmaxParameter.Value = value;
            }
        }

        public int fmin
        {
            get
            {
                return (int) this.fminParameter.Value;
            }
            set
            {
                this.fminParameter.Value = value;
            }
        }

        public int hot_pixel_correction_disable
        {
            get
            {
                return (int) this.hot_pixel_correction_disableParameter.Value;
            }
            set
            {
                this.hot_pixel_correction_disableParameter.Value = value;
            }
        }

        /// <summary>
        /// Assigning rebinds the wrapper: Initialize moves the event subscription, and every
        /// accessor then resolves against the new node.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }

        public RalnoZa.Parameter same_channel_recoveryParameter
        {
            get
            {
                return this.m_parameter["same_channel_recovery"];
            }
        }

        public int same_channel_recovery
        {
            get
            {
                return (int) this.same_channel_recoveryParameter.Value;
            }
            set
            {
                this.same_channel_recoveryParameter.Value = value;
            }
        }
    }
}
