// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;

namespace DentalDB.Base.WorkParameters.Model.Treatment.Parameters
{
    /// <summary>
    /// The colour that marks a work type's value differing from its parameter's own default.
    /// </summary>
    internal static class SpecificValueColor
    {
        internal static void Get(bool specific, out int r, out int g, out int b)
        {
            // Light yellow for a specific value, white otherwise.
            r = 255;
            g = 255;
            b = specific ? 204 : 255;
        }
    }

    /// <summary>
    /// A work type's values of a numeric range parameter. A new one starts with the
    /// parameter's values when its parameter is set.
    /// </summary>
    [Serializable]
    public class NumericWorkTypeParameter
    {
        private NumericParameterRanged _parameter;

        public NumericParameterRanged Parameter
        {
            get { return _parameter; }
            set
            {
                _parameter = value;
                if (value != null)
                {
                    Value = value.DefaultValue;
                    MinValue = value.MinValue;
                    MaxValue = value.MaxValue;
                    StepSize = value.StepSize;
                }
            }
        }

        public double Value { get; set; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public double StepSize { get; set; }

        public string Description
        {
            get { return _parameter == null ? null : _parameter.Description; }
        }

        /// <summary>
        /// True when the field's value differs from the parameter's own.
        /// </summary>
        public bool IsSpecificValue(Field field)
        {
            if (_parameter == null)
            {
                return false;
            }
            switch (field)
            {
                case Field.Value:
                    return Value != _parameter.DefaultValue;
                case Field.MinValue:
                    return MinValue != _parameter.MinValue;
                case Field.MaxValue:
                    return MaxValue != _parameter.MaxValue;
                case Field.StepSize:
                    return StepSize != _parameter.StepSize;
                default:
                    return false;
            }
        }

        public void ColorForField(Field field, out int r, out int g, out int b)
        {
            SpecificValueColor.Get(IsSpecificValue(field), out r, out g, out b);
        }
    }

    /// <summary>
    /// A work type's default value of a textual parameter. A new one starts with the
    /// parameter's default when its parameter is set.
    /// </summary>
    [Serializable]
    public class TextualWorkTypeParameter
    {
        private TextualParameter _parameter;

        public TextualParameter Parameter
        {
            get { return _parameter; }
            set
            {
                _parameter = value;
                if (value != null)
                {
                    Value = value.DefaultValue;
                }
            }
        }

        public ParamTextValue Value { get; set; }

        /// <summary>
        /// The values to choose from, those of the parameter.
        /// </summary>
        public IList<ParamTextValue> ParameterList
        {
            get { return _parameter == null ? new List<ParamTextValue>() : _parameter.ParameterList; }
        }

        public string Description
        {
            get { return _parameter == null ? null : _parameter.Description; }
        }

        /// <summary>
        /// True when the value differs from the parameter's default.
        /// </summary>
        public bool IsSpecificValue()
        {
            return _parameter != null && !ParamTextValue.SameValue(Value, _parameter.DefaultValue);
        }

        public void Color(out int r, out int g, out int b)
        {
            SpecificValueColor.Get(IsSpecificValue(), out r, out g, out b);
        }
    }

    /// <summary>
    /// A work type's default of a numeric enumerative parameter, with its own list of values
    /// when the work type overrides the parameter's.
    /// </summary>
    [Serializable]
    public class NumericEnumWorkTypeParameter
    {
        private NumericParameterEnumerative _parameter;
        private List<DoubleEnumValue> _overriddenValues;

        public NumericParameterEnumerative Parameter
        {
            get { return _parameter; }
            set
            {
                _parameter = value;
                _overriddenValues = null;
                if (value != null)
                {
                    Value = value.DefaultValueObject;
                }
            }
        }

        public DoubleEnumValue Value { get; set; }

        /// <summary>
        /// The work type's own values when overridden, else the parameter's. Setting a list
        /// overrides the parameter's values; setting null goes back to them.
        /// </summary>
        public IList<DoubleEnumValue> Values
        {
            get { return _overriddenValues ?? UnderlyingValues; }
            set { _overriddenValues = value == null ? null : new List<DoubleEnumValue>(value); }
        }

        public bool AreValuesOverridden
        {
            get { return _overriddenValues != null; }
        }

        public IList<DoubleEnumValue> UnderlyingValues
        {
            get { return _parameter == null ? new List<DoubleEnumValue>() : _parameter.Values; }
        }

        public DoubleEnumValue UnderlyingDefaultValue
        {
            get { return _parameter == null ? null : _parameter.DefaultValueObject; }
        }

        public string ShortName
        {
            get { return _parameter == null ? null : _parameter.ShortName; }
        }

        public string Description
        {
            get { return _parameter == null ? null : _parameter.Description; }
        }
    }
}
