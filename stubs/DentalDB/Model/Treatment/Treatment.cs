// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;
using DentalConfig;
using DentalDB.Config;

namespace DentalDB.Base.WorkParameters.Model.Treatment
{
    /// <summary>
    /// A textual parameter of a whole treatment, with defaults for single-jaw and both-jaw
    /// treatments.
    /// </summary>
    [Serializable]
    public class TextualTreatmentParameter
    {
        private List<TextualTreatmentParameterValue> _parameterValueList = new List<TextualTreatmentParameterValue>();

        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("TreatmentParam_", ShortName); }
        }

        public IList<TextualTreatmentParameterValue> ParameterValueList
        {
            get { return _parameterValueList; }
            set { _parameterValueList = value == null ? new List<TextualTreatmentParameterValue>() : new List<TextualTreatmentParameterValue>(value); }
        }

        /// <summary>
        /// The default on a single jaw; null enforces a choice.
        /// </summary>
        public TextualTreatmentParameterValue DefaultValue { get; set; }

        /// <summary>
        /// The default on both jaws; null enforces a choice.
        /// </summary>
        public TextualTreatmentParameterValue DefaultValueOnBothJaws { get; set; }
    }

    [Serializable]
    public class TextualTreatmentParameterValue
    {
        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("TreatmentParamValue_", ShortName); }
        }

        public TextualTreatmentParameter Parameter { get; set; }

        /// <summary>
        /// True when the value cannot be chosen for a single-jaw treatment.
        /// </summary>
        public bool DisabledOnSingleJaw { get; set; }
    }

    /// <summary>
    /// A field of free information entered for a job, optionally remembering the last entries.
    /// </summary>
    [Serializable]
    public class JobCustomInfoField
    {
        public JobCustomInfoField()
        {
            HistorySize = (uint)Math.Max(0, ApplicationSettings.JobCustomInfoFieldHistorySize);
        }

        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("CustomInfoField_", ShortName); }
        }

        public bool IsRequired { get; set; }

        public bool KeepHistory { get; set; }

        /// <summary>
        /// How many entries the history keeps.
        /// </summary>
        public uint HistorySize { get; set; }

        public bool UseLastEnteredAsDefaultValue { get; set; }
    }
}
