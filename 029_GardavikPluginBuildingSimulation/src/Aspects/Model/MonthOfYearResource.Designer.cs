namespace Gardavik.Plugin.BuildingSimulation.Aspects.Model
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class MonthOfYearResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal MonthOfYearResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Aspects.Model.MonthOfYearResource", typeof(MonthOfYearResource).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		public static string April {
			get {
				return ResourceManager.GetString("April", resourceCulture);
			}
		}
		
		public static string August {
			get {
				return ResourceManager.GetString("August", resourceCulture);
			}
		}
		
		public static string December {
			get {
				return ResourceManager.GetString("December", resourceCulture);
			}
		}
		
		public static string February {
			get {
				return ResourceManager.GetString("February", resourceCulture);
			}
		}
		
		public static string January {
			get {
				return ResourceManager.GetString("January", resourceCulture);
			}
		}
		
		public static string July {
			get {
				return ResourceManager.GetString("July", resourceCulture);
			}
		}
		
		public static string June {
			get {
				return ResourceManager.GetString("June", resourceCulture);
			}
		}
		
		public static string March {
			get {
				return ResourceManager.GetString("March", resourceCulture);
			}
		}
		
		public static string May {
			get {
				return ResourceManager.GetString("May", resourceCulture);
			}
		}
		
		public static string November {
			get {
				return ResourceManager.GetString("November", resourceCulture);
			}
		}
		
		public static string October {
			get {
				return ResourceManager.GetString("October", resourceCulture);
			}
		}
		
		public static string September {
			get {
				return ResourceManager.GetString("September", resourceCulture);
			}
		}
	}
}
