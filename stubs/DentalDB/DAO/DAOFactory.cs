// Small working replacement of the maker's DentalDB library.
using DentalDB.Base.WorkParameters.DAO.Parameters;
using DentalDB.DataAccess.Model;

namespace DentalDB.Base.WorkParameters.DAO
{
    /// <summary>
    /// The DAOs of one database.
    /// </summary>
    public class DAOFactory
    {
        private DAOFactory(WorkParamsInfo info)
        {
            WorkTypeDAO = new WorkTypeDAO(info);
            WorkParameterDAO = new WorkParameterDAO(info);
            MaterialDAO = new MaterialDAO(info);
            MaterialPropertyDAO = new MaterialPropertyDAO(info);
            MaterialImageDAO = new MaterialImageDAO(info);
            MaterialListLayoutDAO = new MaterialListLayoutDAO(info);
            JobCustomInfoFieldDAO = new JobCustomInfoFieldDAO(info);
            TreatmentParameterDAO = new TreatmentParameterDAO(info);
        }

        public static DAOFactory CreateFromWorkParams(WorkParamsInfo info)
        {
            return new DAOFactory(info);
        }

        public IWorkTypeDAO WorkTypeDAO { get; private set; }

        public IWorkParameterDAO WorkParameterDAO { get; private set; }

        public IMaterialDAO MaterialDAO { get; private set; }

        public MaterialPropertyDAO MaterialPropertyDAO { get; private set; }

        public MaterialImageDAO MaterialImageDAO { get; private set; }

        public MaterialListLayoutDAO MaterialListLayoutDAO { get; private set; }

        public JobCustomInfoFieldDAO JobCustomInfoFieldDAO { get; private set; }

        public TreatmentParameterDAO TreatmentParameterDAO { get; private set; }
    }
}
