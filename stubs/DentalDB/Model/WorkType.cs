// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;
using System.Linq;
using DentalConfig;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;

namespace DentalDB.Base.WorkParameters.Model
{
    /// <summary>
    /// The fields of a numeric work type parameter.
    /// </summary>
    public enum Field
    {
        Value,
        MinValue,
        MaxValue,
        StepSize
    }

    /// <summary>
    /// A kind of work (a restoration type) with its parameter values and the materials it can
    /// be made of.
    /// </summary>
    [Serializable]
    public class WorkType
    {
        private List<NumericWorkTypeParameter> _numericWorkTypeParameters = new List<NumericWorkTypeParameter>();
        private List<TextualWorkTypeParameter> _textualWorkTypeParameters = new List<TextualWorkTypeParameter>();
        private List<NumericEnumWorkTypeParameter> _numericEnumWorkTypeParameters = new List<NumericEnumWorkTypeParameter>();
        private List<WorkDefinition> _usedMaterials = new List<WorkDefinition>();

        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("RecoType_", ShortName); }
        }

        /// <summary>
        /// The name shown for the work type.
        /// </summary>
        public string WorkName
        {
            get { return Description; }
        }

        public bool AutoConnector { get; set; }

        public bool ConnectorCanConnectThrough { get; set; }

        public bool ConnectorPossible { get; set; }

        public bool SeparateGingivaScanPossible { get; set; }

        public bool ExcludeInMultiDieMode { get; set; }

        public bool RequiresAdvancedModule { get; set; }

        public IList<NumericWorkTypeParameter> NumericWorkTypeParameters
        {
            get { return _numericWorkTypeParameters; }
        }

        public IList<TextualWorkTypeParameter> TextualWorkTypeParameters
        {
            get { return _textualWorkTypeParameters; }
        }

        public IList<NumericEnumWorkTypeParameter> NumericEnumWorkTypeParameters
        {
            get { return _numericEnumWorkTypeParameters; }
        }

        /// <summary>
        /// One definition per material the work type can be made of.
        /// </summary>
        public IList<WorkDefinition> UsedMaterials
        {
            get { return _usedMaterials; }
        }

        public NumericWorkTypeParameter FindNumericParameter(NumericParameter parameter)
        {
            return _numericWorkTypeParameters.FirstOrDefault(p => AParameter.SameParameter(p.Parameter, parameter));
        }

        public NumericEnumWorkTypeParameter FindNumericParameter(NumericParameterEnumerative parameter)
        {
            return _numericEnumWorkTypeParameters.FirstOrDefault(p => AParameter.SameParameter(p.Parameter, parameter));
        }

        public TextualWorkTypeParameter FindTextualParameter(TextualParameter parameter)
        {
            return _textualWorkTypeParameters.FirstOrDefault(p => AParameter.SameParameter(p.Parameter, parameter));
        }

        /// <summary>
        /// Removes the numeric parameters that are not in the list.
        /// </summary>
        public void RemoveNotContainedNumericParameters(IList<NumericParameter> parameters)
        {
            _numericWorkTypeParameters.RemoveAll(p => !parameters.Any(k => AParameter.SameParameter(p.Parameter, k)));
        }

        /// <summary>
        /// Removes the textual parameters that are not in the list, from the work type and from
        /// its material definitions.
        /// </summary>
        public void RemoveNotContainedTextualParameters(IList<TextualParameter> parameters)
        {
            Predicate<TextualWorkTypeParameter> notContained = p => !parameters.Any(k => AParameter.SameParameter(p.Parameter, k));
            _textualWorkTypeParameters.RemoveAll(notContained);
            foreach (var definition in _usedMaterials)
            {
                definition.TextualParameters.RemoveAll(notContained);
            }
        }

        public void RemoveNotContainedNumericEnumParameters(IList<NumericParameterEnumerative> parameters)
        {
            _numericEnumWorkTypeParameters.RemoveAll(p => !parameters.Any(k => AParameter.SameParameter(p.Parameter, k)));
        }

        /// <summary>
        /// The definition of this work type for the material, or null.
        /// </summary>
        public WorkDefinition GetWorkDefinition(string materialShortName)
        {
            return _usedMaterials.FirstOrDefault(d => d.Material != null && d.Material.ShortName == materialShortName);
        }
    }

    /// <summary>
    /// A work type made of one material, with the textual defaults that apply to that
    /// material only.
    /// </summary>
    [Serializable]
    public class WorkDefinition
    {
        internal List<TextualWorkTypeParameter> TextualParameters = new List<TextualWorkTypeParameter>();

        public WorkType WorkType { get; set; }

        public Material Material { get; set; }

        public IList<TextualWorkTypeParameter> TextualWorkTypeParameters
        {
            get { return TextualParameters; }
        }
    }
}
