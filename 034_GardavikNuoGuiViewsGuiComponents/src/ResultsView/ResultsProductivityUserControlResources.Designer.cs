namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	// Deze klasse is automatisch gegenereerd met behulp van een tool zoals ResGen
	// of Visual Studio.
	// Gebruik deze tool als u een lid wilt toevoegen of verwijderen en bewerk vervolgens uw .ResX-bestand.
	// Voer deze klasse opnieuw uit met behulp van /str als opdrachtregeloptie of start uw VS-project opnieuw.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class ResultsProductivityUserControlResources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ResultsProductivityUserControlResources() {
		}
		
		/// <summary>
		///   Retourneert de opgeslagen ResourceManager-instantie die wordt gebruikt door deze klasse.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ResultsView.ResultsProductivityUse" +
							"rControlResources", typeof(ResultsProductivityUserControlResources).Assembly);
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
		///   Zoekt een gelokaliseerde string die Create a image of the visible graph and send it to Microsoft Excel. The image is placed in a new worksheet. lijkt op.
		/// </summary>
		internal static string SaveGraphToolTip {
			get {
				return ResourceManager.GetString("SaveGraphToolTip", resourceCulture);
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
		///   Zoekt een gelokaliseerde string die Result statistics productivity lijkt op.
		/// </summary>
		internal static string Title {
			get {
				return ResourceManager.GetString("Title", resourceCulture);
			}
		}
	}
}
