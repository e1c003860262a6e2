using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ChromatixViewModel
{
    /// <summary>
    /// event handler for value changed 
    /// </summary>
    /// <param name="sender">this item</param>
    public delegate void ItemEventHandler(ParameterVMItem sender);

    /// <summary>
    /// Class to represent single parameter within new framework
    /// </summary>
    public class ParameterVMItem
    {
        /// <summary>
        /// the io element used to read and write the value
        /// </summary>
        public ParameterIO IO
        {
            get;
        }

        /// <summary>
        /// list the name that will be changed when uses modify the current one or the fraction of it.
        /// </summary>
        public string[] UpdatedNames
        {
            get;
        }

        /// <summary>
        /// save the utilization state for the  parameter
        /// </summary>
        public int State
        {
            get;
        }

        /// <summary>
        /// the name of the parameter.
        /// </summary>
        public string Name
        {
            get;
        }

        /// <summary>
        /// the fraction of the real number
        /// </summary>
        public double Fraction => IO.Fraction;

        /// <summary>
        /// tool tip that will be pull straight from description.
        /// </summary>
        public string ToolTip
        {
            get;
            set;
        }

        /// <summary>
        /// The minimum value of the data.
        /// </summary>
        public double Minimum => IO.Minimum / (double)Fraction;

        /// <summary>
        /// The maximum value of the data
        /// </summary>
        public double Maximum => IO.Maximum / (double)Fraction;

        /// <summary>
        /// the first default value.
        /// </summary>
        public long Default => IO.Defaults[0];

        /// <summary>
        /// the default values
        /// </summary>
        public long[] Defaults => IO.Defaults;

        /// <summary>
        /// modify the corresponding Gui parameter using the data value
        /// </summary>
        public double ValueGUI
        {
            get
            {
                // Divides by Fraction, so a Fraction of zero gives infinity or NaN rather than an
                // exception.
                return ValueData / (double)Fraction;
            }
            set
            {
                // Converts the GUI value to stored data by multiplying by Fraction and rounding.
                // With Fraction 256, a GUI value of 1.5 stores 384. Math.Round uses banker's
                // rounding, so a product of exactly 2.5 stores 2. The write goes through
                // ValueData, so the validators still apply.
                ValueData = (long)Math.Round((double)value * Fraction);
            }
        }

        /// <summary>
        /// list of validation action
        /// </summary>
        private readonly List<ValidateDataChange> m_validator = new List<ValidateDataChange>();
        /// <summary>
        /// Create a item that will be added in the item source
        /// </summary>
        /// <param name="state">state represets utilization</param>
        /// <param name="name">item name.</param>
        /// <param name="io">The io element using which we get value </param>
        /// <param name="updatedNames">list of name that will be changed inside sensor when using modifies it.</param>
        internal ParameterVMItem(int state, string name, ParameterIO io, params string[] updatedNames)
        {
            State = state;
            Name = name;
            IO = io;
            UpdatedNames = updatedNames;
            // Validator order here is change, then minimum, then maximum. Rewriting the current
            // value fails the change check and is dropped silently, with no write and no
            // ValueChanged event.
            AddValidator(new ValidateChange(this));
            AddValidator(new ValidateMin(this));
            AddValidator(new ValidateMax(this));
        }

        public void AddValidator(ValidateDataChange validator)
        {
            m_validator.Add(validator);
        }

        /// <summary>
        /// Data wirte in dataset in decimal format
        /// </summary>
        public long ValueData
        {
            get
            {
                return IO.GetValueData();
            }
            set
            {
                // Assigning ValueData always raises ValueChanged when the write is accepted. Call
                // SetValueDataNoUpdate directly to write without notifying.
                SetValueDataNoUpdate(value, true);
            }
        }

        /// <summary>
        /// reset the fraction of the parameters that will be object of the parameter
        /// </summary>
        public void ResetFraction()
        {
            IO.ResetFraction();
            // Notifies listeners after a fraction reset, because the GUI-scaled values change even
            // though the raw data does not.
            LoadGui(true);
        }

        /// <summary>
        /// raised when the value changes
        /// </summary>
        public event ItemEventHandler ValueChanged;

        /// <summary>
        /// using this function the rest of the framework will update the parameter that it is working with.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="invokeChange"></param>
        public void SetValueDataNoUpdate(long value, bool invokeChange = false)
        {
            // Reads the stored value before the validators run, so each one compares against the
            // value currently held in IO. The write and the notification happen only if every
            // validator in the list returns true. The first false stops the loop, and no later
            // validator is asked.
            var prevData = IO.GetValueData();
            var isNeedWrite = true;
            foreach (var validat in m_validator)
            {
                if (validat.ValueChange(prevData, value))
                    continue;
                isNeedWrite = false;
                break;
            }
            if (isNeedWrite)
            {
                IO.SetValueData(value);
                LoadGui(invokeChange);
            }
        }

        /// <summary>
        /// Set the data structure 
        /// </summary>
        /// <param name="data">the data from sensor that can be either video or snapshot</param>
        public void SetParameter(RalnoZa.Parameter data)
        {
            IO.SetData(data);
            // Replaces the underlying data and reloads from it. Load does not raise ValueChanged.
            Load();
        }

        /// <summary>
        /// Load the data from sensor.
        /// </summary>
        public void Load()
        {
            ToolTip = IO.Description;
            // The description is copied to ToolTip even when IO is not valid. Only the read itself
            // is skipped.
            if (IO.IsValid)
            {
                IO.Read();
            }
        }

        public virtual void SaveGui()
        {
        }

        /// <summary>
        /// load parameters values with respect to the existing data
        /// </summary>
        public virtual void LoadGui(bool invokeChange = true)
        {
            // Subclasses that override this method should keep this call, or the item stops
            // notifying listeners.
            if (invokeChange)
            {
                ValueChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// write the values in the appropriate place
        /// </summary>
        public void Save()
        {
            // Does nothing when IO is not valid.
            if (IO.IsValid)
                IO.Write();
        }
        public override string ToString()
        {
            return $"{State}-{Name}-{ValueGUI}";
        }

        /// <summary>
        /// Base for checks run in SetValueDataNoUpdate. Return true to allow the write. Extra
        /// checks can be appended with AddValidator and run after the built-in ones.
        /// </summary>
        public abstract class ValidateDataChange
        {
            protected readonly ParameterVMItem m_refItem;
            protected ValidateDataChange(ParameterVMItem refItem)
            {
                this.m_refItem = refItem;
            }
            public abstract bool ValueChange(long prevValue, long newValue);
        }

        public class ValidateChange : ValidateDataChange
        {
            public ValidateChange(ParameterVMItem refItem) : base(refItem)
            { }

            public override bool ValueChange(long prevValue, long newValue)
            {
                return prevValue != newValue;
            }
        }


        public class ValidateMin : ValidateDataChange
        {
            public ValidateMin(ParameterVMItem refItem) : base(refItem)
            { }

            public override bool ValueChange(long prevValue, long newValue)
            {
                // Compares the raw data value against IO.Minimum, not the GUI-scaled Minimum
                // property. The bound is inclusive.
                return newValue >= m_refItem.IO.Minimum;
            }
        }
        public class ValidateMax : ValidateDataChange
        {
            public ValidateMax(ParameterVMItem refItem) : base(refItem)
            { }

            public override bool ValueChange(long prevValue, long newValue)
            {
                // Upper bound on the raw data value. A value equal to IO.Maximum is accepted.
                return newValue <= m_refItem.IO.Maximum;
            }
        }

        public class ValidateBig : ValidateDataChange
        {
            public ValidateBig(ParameterVMItem refItem) : base(refItem)
            { }

            public override bool ValueChange(long prevValue, long newValue)
            {
                // The second test makes a new value pass whenever it is larger than the previous
                // one. m_refItem.ValueData is read at call time, before the new value is written.
                return (newValue > m_refItem.ValueData) || (newValue > prevValue);
            }
        }
        public class ValidateBigEquel : ValidateDataChange
        {
            public ValidateBigEquel(ParameterVMItem refItem) : base(refItem)
            { }

            public override bool ValueChange(long prevValue, long newValue)
            {
                // Passes when the new value is at least the currently stored value, or larger than
                // the previous one.
                return (newValue >= m_refItem.ValueData) || (newValue > prevValue);
            }
        }

        public class ValidateSmall : ValidateDataChange
        {
            public ValidateSmall(ParameterVMItem refItem) : base(refItem)
            { }

            public override bool ValueChange(long prevValue, long newValue)
            {
                // Mirror of ValidateBig. It passes when the new value is smaller than the stored
                // value or smaller than the previous one.
                return (newValue < m_refItem.ValueData) || (newValue < prevValue);
            }
        }
        public class ValidateSmallEquel : ValidateDataChange
        {
            public ValidateSmallEquel(ParameterVMItem refItem) : base(refItem)
            { }

            public override bool ValueChange(long prevValue, long newValue)
            {
                // Passes when the new value is at most the stored value, or smaller than the
                // previous one.
                return (newValue <= m_refItem.ValueData) || (newValue < prevValue);
            }
        }
    }
}
