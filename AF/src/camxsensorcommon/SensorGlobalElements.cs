/*
 * Provides typed views over Parameter nodes for register writes, power steps and frame geometry.
 * Each class binds one node in Initialize, reached from the constructor or the Parameter setter.
 * It reads and writes named children through casts and re-raises the node's Modified event with
 * itself as the sender. SettingsInfoClass and PowerSequenceInfoClass also keep a list of child
 * wrappers that mirrors an array child of their node. The count setter, Insert and RemoveAt change
 * the node first and then the list at the same position, so list entry i wraps element i.
 */
using System;
using System.Collections.Generic;
using RalnoZa;

namespace camxsensorcommon
{
    public class RegisterSettingClass
    {
        /// <summary>
        /// Null until bound. The three array helpers and every typed property read through it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public RegisterSettingClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // A new delegate removes the earlier one because delegates compare by target and
                // method. Without this step a rebind would leave the old node forwarding its
                // changes to this wrapper.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // The three helpers are rebuilt from the new node on every bind, before the
            // subscription is added, so they track the current node.
            slaveAddr = new ParameterSimpleTypeArrayHelper<ushort>(m_parameter.Find("slaveAddr"));
            registerData = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("registerData"));
            delayUs = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("delayUs"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        // Array Helpers

        public ParameterSimpleTypeArrayHelper<ushort> slaveAddr { get; private set; }

        public RalnoZa.Parameter registerAddrParameter
        {
            get
            {
                return m_parameter["registerAddr"];
            }
        }

        
        /// <summary>
        /// Each get and set indexes the node by name, so values come from the node bound at the
        /// time of the call. The getter's cast needs the stored value to be a UInt32.
        /// </summary>
        public UInt32 registerAddr
        {
            get
            {
                return (UInt32)(registerAddrParameter.Value);
            }

            set
            {
                registerAddrParameter.Value = value;
            }
        }

        public ParameterSimpleTypeArrayHelper<UInt32> registerData { get; private set; }

        public RalnoZa.Parameter regAddrTypeParameter
        {
            get
            {
                return m_parameter["regAddrType"];
            }
        }

        
        public UInt32 regAddrType
        {
            get
            {
                return (UInt32)(regAddrTypeParameter.Value);
            }

            set
            {
                regAddrTypeParameter.Value = value;
            }
        }

        public RalnoZa.Parameter regDataTypeParameter
        {
            get
            {
                return m_parameter["regDataType"];
            }
        }

        
        public UInt32 regDataType
        {
            get
            {
                return (UInt32)(regDataTypeParameter.Value);
            }

            set
            {
                regDataTypeParameter.Value = value;
            }
        }

        public RalnoZa.Parameter operationParameter
        {
            get
            {
                return m_parameter["operation"];
            }
        }

        
        public OperationTypeEnum operation
        {
            get
            {
                // Like the other getters, this only casts the stored value, so a node holding
                // another type throws here.
                return (OperationTypeEnum)(operationParameter.Value);
            }

            set
            {
                operationParameter.Value = value;
            }
        }

        public ParameterSimpleTypeArrayHelper<UInt32> delayUs { get; private set; }
    }

    /// <summary>
    /// Mirrors the node's regSetting array as a list of RegisterSettingClass wrappers and keeps
    /// both at the same length and order.
    /// </summary>
    public class SettingsInfoClass
    {
        protected RalnoZa.Parameter m_parameter;

        public SettingsInfoClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        /// <summary>
        /// One wrapper per element of the regSetting child. The list is replaced with an empty one
        /// on every bind and then refilled from the new node.
        /// </summary>
        private List<RegisterSettingClass> regSettingList = null;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            // The list is reset before the count is assigned, so the setter wraps every element of
            // the new node instead of keeping wrappers bound to the old one. With no regSetting
            // child the list stays empty and regSettingCount reads 0.
            regSettingList = new List<RegisterSettingClass>();
            // Assigning the node's own count back through the setter is what fills the list. For
            // example, with 3 elements the setter finds an empty list and adds wrappers for
            // elements 0, 1 and 2.
            if (m_parameter.Find("regSetting") != null) regSettingCount = (UInt32)m_parameter.Find("regSetting").Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public UInt32 regSettingCount
        {
            // Reports the size of the wrapper list, not of the node; the two agree after any
            // change made through this class.
            get { return (UInt32)regSettingList.Count; }
            set
            {
                Parameter parameter = m_parameter["regSetting"];
                // The value is cast to int, so a count above int.MaxValue does not survive as
                // given. The loops below compare against parameter.Count read back after this
                // assignment, so the list follows whatever count the node ends up with.
                parameter.Count = (int)value;
                // Shrinks from the end. Going from 3 wrappers to 1 removes index 2 and then index
                // 1; the surviving wrapper keeps its identity and its subscribers.
                while (this.regSettingList.Count > parameter.Count)
                {
                    this.regSettingList.RemoveAt(this.regSettingList.Count - 1);
                }
                // Grows by wrapping the node's element at the current list size. Going from 1 to 3
                // wraps elements 1 and 2, in that order.
                while (this.regSettingList.Count < parameter.Count)
                {
                    this.regSettingList.Add(new RegisterSettingClass(parameter[this.regSettingList.Count]));
                }
            }
        }

        public RegisterSettingClass[] regSetting
        {
            // Returns a new array on each call. Changing the array leaves the list alone, but its
            // entries are the same wrapper objects.
            get { return regSettingList.ToArray(); }
        }

        public void regSettingInsert(int index)
        {
            Parameter parameter = m_parameter["regSetting"];
            // The node changes first so that parameter[index] below is the newly inserted element.
            // The wrapper then goes into the list at the same index, and later wrappers shift by
            // one just as the node's elements do.
            parameter.Insert(index);
            regSettingList.Insert(index, new RegisterSettingClass(parameter[index]));
        }

        public void regSettingRemoveAt(int index)
        {
            Parameter parameter = m_parameter["regSetting"];
            // Removes at the same index from both the node and the list to keep them aligned. This
            // class listens only to its own node's Modified event, not to the wrappers in the
            // list.
            parameter.RemoveAt(index);
            regSettingList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Plain view of one power step with no array helpers, so Initialize only moves the event
    /// subscription.
    /// </summary>
    public class PowerSettingClass
    {
        protected RalnoZa.Parameter m_parameter;

        public PowerSettingClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter configTypeParameter
        {
            get
            {
                return m_parameter["configType"];
            }
        }

        
        public PowerConfigurationTypeEnum configType
        {
            get
            {
                return (PowerConfigurationTypeEnum)(configTypeParameter.Value);
            }

            set
            {
                configTypeParameter.Value = value;
            }
        }

        public RalnoZa.Parameter configValueParameter
        {
            get
            {
                return m_parameter["configValue"];
            }
        }

        
        public UInt32 configValue
        {
            get
            {
                return (UInt32)(configValueParameter.Value);
            }

            set
            {
                configValueParameter.Value = value;
            }
        }

        public RalnoZa.Parameter delayMsParameter
        {
            get
            {
                return m_parameter["delayMs"];
            }
        }

        
        public UInt32 delayMs
        {
            get
            {
                return (UInt32)(delayMsParameter.Value);
            }

            set
            {
                delayMsParameter.Value = value;
            }
        }
    }

    /// <summary>
    /// Applies the same list-mirroring scheme as SettingsInfoClass to the powerSetting child, using
    /// PowerSettingClass wrappers.
    /// </summary>
    public class PowerSequenceInfoClass
    {
        protected RalnoZa.Parameter m_parameter;

        public PowerSequenceInfoClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        /// <summary>
        /// Kept at the same length and order as the powerSetting elements of the bound node, and
        /// replaced on every bind.
        /// </summary>
        private List<PowerSettingClass> powerSettingList = null;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            powerSettingList = new List<PowerSettingClass>();
            // With no powerSetting child the list stays empty. Otherwise, assigning the existing
            // count (for example 2) fills the list with wrappers for elements 0 and 1.
            if (m_parameter.Find("powerSetting") != null) powerSettingCount = (UInt32)m_parameter.Find("powerSetting").Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public UInt32 powerSettingCount
        {
            get { return (UInt32)powerSettingList.Count; }
            set
            {
                Parameter parameter = m_parameter["powerSetting"];
                // The same int cast as in SettingsInfoClass applies. The loops then trim or extend
                // the list to the count the node reports after this assignment.
                parameter.Count = (int)value;
                while (this.powerSettingList.Count > parameter.Count)
                {
                    this.powerSettingList.RemoveAt(this.powerSettingList.Count - 1);
                }
                while (this.powerSettingList.Count < parameter.Count)
                {
                    // Each new wrapper binds to the element at the current list size, so wrappers
                    // added in order line up with element indices.
                    this.powerSettingList.Add(new PowerSettingClass(parameter[this.powerSettingList.Count]));
                }
            }
        }

        public PowerSettingClass[] powerSetting
        {
            // A fresh array on each call, holding the same wrapper objects as the list.
            get { return powerSettingList.ToArray(); }
        }

        public void powerSettingInsert(int index)
        {
            Parameter parameter = m_parameter["powerSetting"];
            // Inserting into the node first makes parameter[index] refer to the new element before
            // the wrapper is created.
            parameter.Insert(index);
            powerSettingList.Insert(index, new PowerSettingClass(parameter[index]));
        }

        public void powerSettingRemoveAt(int index)
        {
            Parameter parameter = m_parameter["powerSetting"];
            // The node and the list lose the same index, so later wrappers still sit at their
            // elements' positions.
            parameter.RemoveAt(index);
            powerSettingList.RemoveAt(index);
        }
    }

    /// <summary>
    /// View of a start position plus width and height. The four values are independent, and nothing
    /// here enforces any relation between them.
    /// </summary>
    public class FrameDimensionClass
    {
        protected RalnoZa.Parameter m_parameter;

        public FrameDimensionClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter xStartParameter
        {
            get
            {
                return m_parameter["xStart"];
            }
        }

        
        public UInt32 xStart
        {
            get
            {
                return (UInt32)(xStartParameter.Value);
            }

            set
            {
                xStartParameter.Value = value;
            }
        }

        public RalnoZa.Parameter yStartParameter
        {
            get
            {
                return m_parameter["yStart"];
            }
        }

        
        public UInt32 yStart
        {
            get
            {
                return (UInt32)(yStartParameter.Value);
            }

            set
            {
                yStartParameter.Value = value;
            }
        }

        public RalnoZa.Parameter widthParameter
        {
            get
            {
                return m_parameter["width"];
            }
        }

        
        public UInt32 width
        {
            get
            {
                return (UInt32)(widthParameter.Value);
            }

            set
            {
                widthParameter.Value = value;
            }
        }

        public RalnoZa.Parameter heightParameter
        {
            get
            {
                return m_parameter["height"];
            }
        }

        
        public UInt32 height
        {
            get
            {
                return (UInt32)(heightParameter.Value);
            }

            set
            {
                heightParameter.Value = value;
            }
        }
    }

    /// <summary>
    /// Reads the same width and height child names as FrameDimensionClass, so either view can bind
    /// to a node that has those children.
    /// </summary>
    public class DimensionClass
    {
        protected RalnoZa.Parameter m_parameter;

        public DimensionClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter widthParameter
        {
            get
            {
                return m_parameter["width"];
            }
        }

        
        public UInt32 width
        {
            get
            {
                return (UInt32)(widthParameter.Value);
            }

            set
            {
                widthParameter.Value = value;
            }
        }

        public RalnoZa.Parameter heightParameter
        {
            get
            {
                return m_parameter["height"];
            }
        }

        
        public UInt32 height
        {
            get
            {
                return (UInt32)(heightParameter.Value);
            }

            set
            {
                heightParameter.Value = value;
            }
        }
    }

    /// <summary>
    /// Two independent coordinates read by name. Like the other views, every property access throws
    /// while the wrapper is unbound.
    /// </summary>
    public class PositionClass
    {
        protected RalnoZa.Parameter m_parameter;

        public PositionClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter xParameter
        {
            get
            {
                return m_parameter["x"];
            }
        }

        
        public UInt32 x
        {
            get
            {
                return (UInt32)(xParameter.Value);
            }

            set
            {
                xParameter.Value = value;
            }
        }

        public RalnoZa.Parameter yParameter
        {
            get
            {
                return m_parameter["y"];
            }
        }

        
        public UInt32 y
        {
            get
            {
                return (UInt32)(yParameter.Value);
            }

            set
            {
                yParameter.Value = value;
            }
        }
    }
}
