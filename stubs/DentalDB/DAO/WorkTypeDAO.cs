// Small working replacement of the maker's DentalDB library.
using System.Collections.Generic;
using System.Linq;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using DentalDB.DataAccess.Model;

namespace DentalDB.Base.WorkParameters.DAO
{
    public interface IWorkTypeDAO : IListDAO<WorkType>
    {
        /// <summary>
        /// True when a work type (or one of its material definitions) uses the parameter.
        /// </summary>
        bool IsParameterInUse(AParameter parameter);

        /// <summary>
        /// True when a work type has the value as its default; those work types are added to
        /// the list.
        /// </summary>
        bool IsTextualParameterValueInUseByWorkType(ParamTextValue value, ref IList<WorkType> workTypes);

        /// <summary>
        /// True when a material definition of a work type has the value as its default; those
        /// definitions are added to the list.
        /// </summary>
        bool IsTextualParameterValueInUseByWorkDefinition(ParamTextValue value, ref IList<WorkDefinition> workDefinitions);
    }

    public class WorkTypeDAO : ListDAO<WorkType>, IWorkTypeDAO
    {
        public WorkTypeDAO(WorkParamsInfo info)
            : base(info, info.WorkTypes, "work type")
        {
        }

        protected override string KeyOf(WorkType item)
        {
            return item.ShortName;
        }

        /// <summary>
        /// Saves the work type; its material definitions point back to it.
        /// </summary>
        public override void Save(WorkType item)
        {
            foreach (var definition in item.UsedMaterials)
            {
                definition.WorkType = item;
            }
            base.Save(item);
        }

        public bool IsParameterInUse(AParameter parameter)
        {
            return Items.Any(w =>
                w.NumericWorkTypeParameters.Any(p => AParameter.SameParameter(p.Parameter, parameter))
                || w.TextualWorkTypeParameters.Any(p => AParameter.SameParameter(p.Parameter, parameter))
                || w.NumericEnumWorkTypeParameters.Any(p => AParameter.SameParameter(p.Parameter, parameter))
                || w.UsedMaterials.Any(d => d.TextualWorkTypeParameters.Any(p => AParameter.SameParameter(p.Parameter, parameter))));
        }

        public bool IsTextualParameterValueInUseByWorkType(ParamTextValue value, ref IList<WorkType> workTypes)
        {
            var users = Items.Where(w => w.TextualWorkTypeParameters.Any(p => ParamTextValue.SameValue(p.Value, value))).ToList();
            workTypes = workTypes ?? new List<WorkType>();
            foreach (var user in users)
            {
                workTypes.Add(user);
            }
            return users.Count > 0;
        }

        public bool IsTextualParameterValueInUseByWorkDefinition(ParamTextValue value, ref IList<WorkDefinition> workDefinitions)
        {
            var users = Items.SelectMany(w => w.UsedMaterials)
                .Where(d => d.TextualWorkTypeParameters.Any(p => ParamTextValue.SameValue(p.Value, value))).ToList();
            workDefinitions = workDefinitions ?? new List<WorkDefinition>();
            foreach (var user in users)
            {
                workDefinitions.Add(user);
            }
            return users.Count > 0;
        }
    }
}
