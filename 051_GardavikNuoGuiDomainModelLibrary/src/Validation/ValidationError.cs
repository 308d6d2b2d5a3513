/*
 * Pairs a property path with a message; both are set at construction and cannot be changed from
 * outside.
 */
namespace Gardavik.NuoGui.DomainModel.Library.Validation
{
	public class ValidationError 
	{
		#region Construction
		public ValidationError(string propertyPath, string message)
		{
			this.PropertyPath = propertyPath;
			this.Message = message;
		}
		#endregion

		#region Properties
		public string PropertyPath { get; private set; }

		public string Message { get; private set; }
		#endregion

	}
}
