// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;
using System.Globalization;
using DentalConfig;
using DentalDB.DentalObjects.Model.Treatment.Parameters.Dependent;

namespace DentalDB.Base.WorkParameters.Model.Treatment.Parameters
{
    /// <summary>
    /// A work parameter; its short name is its key.
    /// </summary>
    [Serializable]
    public abstract class AParameter
    {
        public string ShortName { get; set; }

        public bool HiddenFromUser { get; set; }

        public bool AdvancedParameter { get; set; }

        public bool ExcludeInMultiDieMode { get; set; }

        /// <summary>
        /// The translation key prefix of the parameter kind.
        /// </summary>
        protected abstract string DescriptionPrefix { get; }

        public string Description
        {
            get { return ConfigBase.Describe(DescriptionPrefix, ShortName); }
        }

        /// <summary>
        /// True when both are the same parameter, the same object or one with the same short
        /// name.
        /// </summary>
        internal static bool SameParameter(AParameter a, AParameter b)
        {
            return ReferenceEquals(a, b) || (a != null && b != null && a.ShortName == b.ShortName);
        }
    }

    [Serializable]
    public abstract class NumericParameter : AParameter
    {
    }

    /// <summary>
    /// A numeric parameter with a range, a step and a default value.
    /// </summary>
    [Serializable]
    public class NumericParameterRanged : NumericParameter
    {
        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public double StepSize { get; set; }

        public double DefaultValue { get; set; }

        public string Unit { get; set; }

        protected override string DescriptionPrefix
        {
            get { return "ConstructionParam_"; }
        }
    }

    /// <summary>
    /// A numeric parameter that takes one of a list of values.
    /// </summary>
    [Serializable]
    public class NumericParameterEnumerative : NumericParameter
    {
        private List<DoubleEnumValue> _values = new List<DoubleEnumValue>();

        public IList<DoubleEnumValue> Values
        {
            get { return _values; }
            set { _values = value == null ? new List<DoubleEnumValue>() : new List<DoubleEnumValue>(value); }
        }

        public DoubleEnumValue DefaultValueObject { get; set; }

        protected override string DescriptionPrefix
        {
            get { return "ConstructionEnumParam_"; }
        }
    }

    /// <summary>
    /// One value of an enumerative parameter: a number and a keyword naming it.
    /// </summary>
    [Serializable]
    public class DoubleEnumValue
    {
        public double Value { get; set; }

        public string Keyword { get; set; }

        /// <summary>
        /// The translation of EnumValue_ + keyword; the keyword, or the number when there is no
        /// keyword, otherwise.
        /// </summary>
        public string Description
        {
            get
            {
                var name = string.IsNullOrEmpty(Keyword) ? Value.ToString(CultureInfo.CurrentCulture) : Keyword;
                return ConfigBase.Describe("EnumValue_", name);
            }
        }
    }

    /// <summary>
    /// A parameter that takes one of a list of text values; values can have dependent
    /// parameters.
    /// </summary>
    [Serializable]
    public class TextualParameter : AParameter
    {
        private List<ParamTextValue> _parameterList = new List<ParamTextValue>();
        private List<DependentTextualParameter> _dependentParameterList = new List<DependentTextualParameter>();

        public IList<ParamTextValue> ParameterList
        {
            get { return _parameterList; }
            set { _parameterList = value == null ? new List<ParamTextValue>() : new List<ParamTextValue>(value); }
        }

        public ParamTextValue DefaultValue { get; set; }

        public bool UseLastSelectedValueAsDefaultInProject { get; set; }

        /// <summary>
        /// The top-level dependent parameters; their value groups hang on this parameter's
        /// values.
        /// </summary>
        public IList<DependentTextualParameter> DependentParameterList
        {
            get { return _dependentParameterList; }
            set { _dependentParameterList = value == null ? new List<DependentTextualParameter>() : new List<DependentTextualParameter>(value); }
        }

        protected override string DescriptionPrefix
        {
            get { return "TextualParam_"; }
        }
    }

    /// <summary>
    /// One value of a textual parameter.
    /// </summary>
    [Serializable]
    public class ParamTextValue
    {
        public string ShortName { get; set; }

        public TextualParameter Parameter { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("ParamValue_", ShortName); }
        }

        /// <summary>
        /// Mono's combo cells list their items by ToString(), not by DisplayMember.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// The value itself, for binding a combo box's ValueMember.
        /// </summary>
        public ParamTextValue Self
        {
            get { return this; }
        }

        /// <summary>
        /// True when both are the same value: the same object, or values of the same short name
        /// of parameters of the same short name.
        /// </summary>
        internal static bool SameValue(ParamTextValue a, ParamTextValue b)
        {
            return ReferenceEquals(a, b)
                || (a != null && b != null && a.ShortName == b.ShortName && AParameter.SameParameter(a.Parameter, b.Parameter));
        }
    }
}
