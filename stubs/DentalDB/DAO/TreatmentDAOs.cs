// Small working replacement of the maker's DentalDB library.
using DentalDB.Base.WorkParameters.Model.Treatment;
using DentalDB.DataAccess.Model;

namespace DentalDB.Base.WorkParameters.DAO
{
    public class JobCustomInfoFieldDAO : ListDAO<JobCustomInfoField>
    {
        public JobCustomInfoFieldDAO(WorkParamsInfo info)
            : base(info, info.JobCustomInfoFields, "job custom info field")
        {
        }

        protected override string KeyOf(JobCustomInfoField item)
        {
            return item.ShortName;
        }
    }

    public class TreatmentParameterDAO : ListDAO<TextualTreatmentParameter>
    {
        public TreatmentParameterDAO(WorkParamsInfo info)
            : base(info, info.TreatmentParameters, "treatment parameter")
        {
        }

        protected override string KeyOf(TextualTreatmentParameter item)
        {
            return item.ShortName;
        }
    }
}
