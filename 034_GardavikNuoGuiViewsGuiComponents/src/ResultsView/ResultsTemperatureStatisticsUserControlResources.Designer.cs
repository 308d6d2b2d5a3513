namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	// Deze klasse is automatisch gegenereerd met behulp van een tool zoals ResGen
	// of Visual Studio.
	// Gebruik deze tool als u een lid wilt toevoegen of verwijderen en bewerk vervolgens uw .ResX-bestand.
	// Voer deze klasse opnieuw uit met behulp van /str als opdrachtregeloptie of start uw VS-project opnieuw.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class ResultsTemperatureStatisticsUserControlResources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ResultsTemperatureStatisticsUserControlResources() {
		}
		
		/// <summary>
		///   Retourneert de opgeslagen ResourceManager-instantie die wordt gebruikt door deze klasse.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ResultsView.ResultsTemperatureStatistics" +
							"UserControlResources", typeof(ResultsTemperatureStatisticsUserControlResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
		///   resourcezoekbewerkingen via deze klasse voor sterk getypeerde resources.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Air temperature lijkt op.
		/// </summary>
		internal static string Airtemperature {
			get {
				return ResourceManager.GetString("Airtemperature", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Comfort temperature lijkt op.
		/// </summary>
		internal static string Comforttemperature {
			get {
				return ResourceManager.GetString("Comforttemperature", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Date max lijkt op.
		/// </summary>
		internal static string DateMax {
			get {
				return ResourceManager.GetString("DateMax", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Date min lijkt op.
		/// </summary>
		internal static string DateMin {
			get {
				return ResourceManager.GetString("DateMin", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Description lijkt op.
		/// </summary>
		internal static string Description {
			get {
				return ResourceManager.GetString("Description", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Error while exporting results of the different utilization temperatures to an Excel-file. The std. MS Excel &quot;Copy-Paste&quot; might be handy for you to get the results read into other application.lijkt op.
		/// </summary>
		internal static string ExportToExcelFileCopyErrorCaption {
			get {
				return ResourceManager.GetString("ExportToExcelFileCopyErrorCaption", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die XLS Excel Files (*.xls)|*.xls|HTML Files (*.html)|*.html|Web Page (*.mht)|*.mht|All Files (*.*)|*.* lijkt op.
		/// </summary>
		internal static string ExportToExcelSaveFileDialogFilter {
			get {
				return ResourceManager.GetString("ExportToExcelSaveFileDialogFilter", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die The file {0} is probably used by another program. Close the program and try exporting again. lijkt op.
		/// </summary>
		internal static string FileUsedByOtherProgram {
			get {
				return ResourceManager.GetString("FileUsedByOtherProgram", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Maximum lijkt op.
		/// </summary>
		internal static string Maximum {
			get {
				return ResourceManager.GetString("Maximum", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Minimum lijkt op.
		/// </summary>
		internal static string Minimum {
			get {
				return ResourceManager.GetString("Minimum", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Number of hours with temperature above 25°C lijkt op.
		/// </summary>
		internal static string NumberOfHoursAbove25 {
			get {
				return ResourceManager.GetString("NumberOfHoursAbove25", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Number of hours with temperature above 28°C lijkt op.
		/// </summary>
		internal static string NumberOfHoursAbove28 {
			get {
				return ResourceManager.GetString("NumberOfHoursAbove28", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Outside temperature lijkt op.
		/// </summary>
		internal static string Outsidetemperature {
			get {
				return ResourceManager.GetString("Outsidetemperature", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die PMV too high lijkt op.
		/// </summary>
		internal static string PMVTooHigh {
			get {
				return ResourceManager.GetString("PMVTooHigh", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die PMV too low lijkt op.
		/// </summary>
		internal static string PMVTooLow {
			get {
				return ResourceManager.GetString("PMVTooLow", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Number of hours inside every 2°C range (19-21, 21-23, etc.), range is based on combined results lijkt op.
		/// </summary>
		internal static string Range02 {
			get {
				return ResourceManager.GetString("Range02", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Number of hours inside every 5°C range (10-15, 15-20, etc.), range is based on combined results lijkt op.
		/// </summary>
		internal static string Range05 {
			get {
				return ResourceManager.GetString("Range05", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Number of hours inside every 7°C range (5-12, 12-19, etc.), range is based on combined results lijkt op.
		/// </summary>
		internal static string Range07 {
			get {
				return ResourceManager.GetString("Range07", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Results not saved lijkt op.
		/// </summary>
		internal static string ReportNotSaved {
			get {
				return ResourceManager.GetString("ReportNotSaved", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Statistical results Comfort Temperature lijkt op.
		/// </summary>
		internal static string ResultsTemperatureStatisticsUserControl_TemperatureStatistics {
			get {
				return ResourceManager.GetString("ResultsTemperatureStatisticsUserControl_TemperatureStatistics", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die Send the data of the visible table to Microsoft Excel lijkt op.
		/// </summary>
		internal static string SaveTableToolTip {
			get {
				return ResourceManager.GetString("SaveTableToolTip", resourceCulture);
			}
		}
		
		/// <summary>
		///   Zoekt een gelokaliseerde string die (Weighed =~ RGD 22) lijkt op.
		/// </summary>
		internal static string WeighedRGD {
			get {
				return ResourceManager.GetString("WeighedRGD", resourceCulture);
			}
		}
	}
}
