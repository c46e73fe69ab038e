using System.Collections.Generic;
using System.Drawing;
using DentalDB.Base.WorkParameters.Model.Materials;

namespace WorkParamConfigTool
{
    /// <summary>
    /// Raised with the materials changed and the material images removed by a submit.
    /// </summary>
    public delegate void OnSubmittingHandler(IList<Material> affectedMaterials, IList<MaterialImage> deletedMaterialImage);

    /// <summary>
    /// Carries the old and new colour and the new work string after work properties change.
    /// </summary>
    public delegate void WorkPropertiesChangedHandler(Color oldColor, Color newColor, string newWorkString);

	public interface ILabView
	{
		void Update(ILabModel paramModel);
	}

	/// <summary>
	/// The data side handed to the views; gives the localized text of a message.
	/// </summary>
	public interface ILabModel
	{
		string GetExceptionText(string ExceptionName, string DefaultText, string Table);
	}

	/// <summary>
	/// Joins a view to the model it shows.
	/// </summary>
	public class LabControl
	{
		private ILabModel model;
		private ILabView view;

		public void SetModel(ILabModel paramModel)
		{
			model = paramModel;
		}

		public void SetView(ILabView paramView)
		{
			view = paramView;
		}
	}
}
