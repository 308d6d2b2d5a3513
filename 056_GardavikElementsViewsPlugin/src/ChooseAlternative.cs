/*
 * Shows a modal ChooseAlternativeForm so the user can pick a replacement for an object being
 * deleted, returning true only when the dialog closes with OK.
 */
using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.Elements.Views.Plugin
{
	public class ChooseAlternative<TObject, TContainer> : IChooseAlternative<TObject, TContainer> where TObject : IObjectWithContainers<TContainer>
	{
		public bool TryChooseAlternative(string infoText, TObject objectToDelete, TObject[] alternativeObjects, out TObject alternativeObject)
		{
			using (var dialog = new ChooseAlternativeForm(infoText, objectToDelete, alternativeObjects))
			{
				var chosen = dialog.ShowDialog() == DialogResult.OK;
				// The out value is read from NewItem whatever the dialog result, before the dialog
				// is disposed.
				alternativeObject = (TObject)dialog.NewItem;
				return chosen;
			}
		}
	}
}
