// Small working replacement of the maker's DentalDB library.
using System;
using System.IO;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using DentalDB.DataAccess.Model;

namespace DentalDB.Base.WorkParameters.DAO.Parameters
{
    public interface IWorkParameterDAO : IListDAO<AParameter>
    {
    }

    /// <summary>
    /// The work parameters. A second parameter under a stored short name is refused with an
    /// InvalidDataException that can be shown to the user.
    /// </summary>
    public class WorkParameterDAO : ListDAO<AParameter>, IWorkParameterDAO
    {
        public WorkParameterDAO(WorkParamsInfo info)
            : base(info, info.WorkParameters, "work parameter")
        {
        }

        protected override string KeyOf(AParameter item)
        {
            return item.ShortName;
        }

        protected override Exception DuplicateKey(string key)
        {
            return new InvalidDataException(string.Format(
                "A work parameter with the short name \"{0}\" already exists. Please choose another short name.", key));
        }
    }
}
