/*
 * One helper attaches template data to an aspect and marks it as template-based; the other derives
 * the aspect's colour from that template.
 */
using System.Drawing;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AspectsOperations
{
    public partial class AspectsOperationsPresenter
    {
        private static void AssignTemplateDataToAspect<TData, TTemplateItem>(Aspect<TData, TTemplateItem> aspect, object templateData)
            where TData : DomainObject, ILibraryItemUser where TTemplateItem : TemplateItem<TData>
        {
            // The cast throws if templateData is another type.
            aspect.TemplateData = (TTemplateItem)templateData;
            aspect.UsesTemplate = true;
        }

        private static Color GetColorFromAspect<TData, TTemplateItem>(Aspect<TData, TTemplateItem> aspect)
            where TData : DomainObject, ILibraryItemUser where TTemplateItem : TemplateItem<TData>
        {
            // Color.Empty when the aspect is overridden or has no template data, else the
            // template's colour.
            return aspect.IsOverriden || aspect.TemplateData == null ? Color.Empty : aspect.TemplateData.Colour;
        }
    }
}
