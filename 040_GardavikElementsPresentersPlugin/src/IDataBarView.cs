/*
 * Declares a data bar view that takes a nullable value range with unit, format string and null
 * text, holds a color scheme, raises a scheme change request and renders a captioned image.
 */
using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IDataBarView : IView
    {
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        void SetData(double? minimum, double? maximum, string unitOfMeasurement, string dataFormatString, string nullDisplayText);
        ColorScheme ColorScheme { get; set; }
        event EventHandler ColorSchemeChangeRequested;
        Image GenerateImage(string caption);
    }
}
