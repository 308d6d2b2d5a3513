/*
 * Registers the host's project module. Init creates the aspect definitions for general project
 * data, principal and consultant, and for the visit address and contact person of each, together
 * with the value lists and logo images built on them. Only the aspect definitions go into
 * AspectDefinitions; value lists and logo images are kept in fields and reach the framework
 * through GetExposedDefinitions alone. The module asks for no external definitions and offers
 * neither a calculation nor a default report.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;


namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// The Guid gives the module type a fixed identity; TypeName takes its display name from
	/// PublicResources.
	/// </summary>
	[Guid("32A2C94A-E5CF-4A6C-858C-1D27ad6eBD86")]
	[TypeName( ResourceType = typeof(Elements.PluginHost.Properties.PublicResources), Name = "ProjectModuleTypeName" )]
	public class NativeProjectModule : ModuleBase
	{
		/// <summary>
		/// Each definition is kept in a field so GetExposedDefinitions can hand out the same
		/// instances Init created.
		/// </summary>
		private ProjectGeneralAspectDefinition _projectGeneralAspectDefinition;
		private ProjectGeneralValueListDefinition _projectGeneralValueListDefinition;

		private PrincipalAspectDefinition _principalAspectDefinition;
		private PrincipalLogoImageDefinition _principalLogoImageDefinition;
		private PrincipalValueListDefinition _principalValueListDefinition;
		
		private PrincipalVisitAddressAspectDefinition _principalVisitAddressAspectDefinition;
		private PrincipalVisitAddressValueListDefinition _principalVisitAddressValueListDefinition;
		
		private PrincipalContactPersonAspectDefinition _principalContactPersonAspectDefinition;
		private PrincipalContactPersonValueListDefinition _principalContactPersonValueListDefinition;


		private ConsultantAspectDefinition _consultantAspectDefinition;
		private ConsultantLogoImageDefinition _consultantLogoImageDefinition;
		private ConsultantValueListDefinition _consultantValueListDefinition;

		private ConsultantVisitAddressAspectDefinition _consultantVisitAddressAspectDefinition;
		private ConsultantVisitAddressValueListDefinition _consultantVisitAddressValueListDefinition;

		private ConsultantContactPersonAspectDefinition _consultantContactPersonAspectDefinition;
		private ConsultantContactPersonValueListDefinition _consultantContactPersonValueListDefinition;
		

		/// <summary>
		/// externalDefinitions is not read. Every dependent definition is built right after the
		/// aspect it takes in its constructor, so that aspect already exists.
		/// </summary>
		public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
		{
			_projectGeneralAspectDefinition = new ProjectGeneralAspectDefinition();
			AspectDefinitions.Add(_projectGeneralAspectDefinition);

			_projectGeneralValueListDefinition = new ProjectGeneralValueListDefinition(_projectGeneralAspectDefinition);

			_principalAspectDefinition = new PrincipalAspectDefinition();
			AspectDefinitions.Add(_principalAspectDefinition);

			// The logo image gets this module as owner plus the principal aspect; the consultant
			// logo below is built the same way.
			_principalLogoImageDefinition = new PrincipalLogoImageDefinition( this, 0.2, _principalAspectDefinition);
			
			_principalValueListDefinition = new PrincipalValueListDefinition(_principalAspectDefinition);

			_principalVisitAddressAspectDefinition = new PrincipalVisitAddressAspectDefinition();
			AspectDefinitions.Add(_principalVisitAddressAspectDefinition);

			_principalVisitAddressValueListDefinition = new PrincipalVisitAddressValueListDefinition(_principalVisitAddressAspectDefinition);

			_principalContactPersonAspectDefinition = new PrincipalContactPersonAspectDefinition();
			AspectDefinitions.Add(_principalContactPersonAspectDefinition);

			_principalContactPersonValueListDefinition = new PrincipalContactPersonValueListDefinition(_principalContactPersonAspectDefinition);

			_consultantAspectDefinition = new ConsultantAspectDefinition();
			AspectDefinitions.Add(_consultantAspectDefinition);

			_consultantLogoImageDefinition = new ConsultantLogoImageDefinition(this, 0.2, _consultantAspectDefinition);

			_consultantValueListDefinition = new ConsultantValueListDefinition(_consultantAspectDefinition);

			_consultantVisitAddressAspectDefinition = new ConsultantVisitAddressAspectDefinition();
			AspectDefinitions.Add(_consultantVisitAddressAspectDefinition);

			_consultantVisitAddressValueListDefinition = new ConsultantVisitAddressValueListDefinition(_consultantVisitAddressAspectDefinition);

			_consultantContactPersonAspectDefinition = new ConsultantContactPersonAspectDefinition();
			AspectDefinitions.Add(_consultantContactPersonAspectDefinition);

			_consultantContactPersonValueListDefinition = new ConsultantContactPersonValueListDefinition(_consultantContactPersonAspectDefinition);

		}
		
		/// <summary>
		/// A lazy iterator that reads the fields when enumerated, so it must not be enumerated
		/// before Init has run. Each aspect is yielded ahead of the definitions built from it.
		/// </summary>
		public override IEnumerable<DefinitionBase> GetExposedDefinitions()
		{
            yield return _projectGeneralAspectDefinition;
            yield return _projectGeneralValueListDefinition;

            yield return _principalAspectDefinition;
			yield return _principalLogoImageDefinition;
			yield return _principalValueListDefinition;

			yield return _principalVisitAddressAspectDefinition;
			yield return _principalVisitAddressValueListDefinition;

            yield return _principalContactPersonAspectDefinition;
            yield return _principalContactPersonValueListDefinition;

            yield return _consultantAspectDefinition;
			yield return _consultantLogoImageDefinition;
			yield return _consultantValueListDefinition;

			yield return _consultantVisitAddressAspectDefinition;
			yield return _consultantVisitAddressValueListDefinition;

			yield return _consultantContactPersonAspectDefinition;
			yield return _consultantContactPersonValueListDefinition;
		}

		/// <summary>
		/// A new empty array on each read: this module depends on no external definition types.
		/// </summary>
		public override IEnumerable<Type> RequiredExternalDefinitionTypes => new Type[0];
		/// <summary>
		/// Null here and for the report below means the module adds no calculation and no default
		/// report.
		/// </summary>
		public override CalculationDefinitionBase CalculationDefinition => null;
		public override ReportDefinitionBase DefaultReportDefinition => null;
	}
}
