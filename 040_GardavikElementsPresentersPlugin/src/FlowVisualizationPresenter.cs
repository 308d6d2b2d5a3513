/*
 * Builds the flow values drawn on geometry for a flow visualization definition and pushes them to
 * the view. For each definition item with a data definition, it reads one member by reflection
 * from the data of every data container at the item's coupling level, drops missing and near-zero
 * values, maps each container to its geometry part and groups the results by part into a lookup.
 * The view is refreshed when Definition changes, in InitView and on every current variant change;
 * the subscription is made in InitView and removed once on disposing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class FlowVisualizationPresenter : Presenter<IFlowVisualizationView>
	{
		/// <summary>
		/// Values whose magnitude is at most this are treated as no flow and are not shown.
		/// </summary>
		private const double FlowValueTolerance = 0.001;

		private readonly ProjectVersion _projectVersion;
		private FlowVisualizationDefinitionBase _definition;
		private readonly Operations.CurrentVariantChangedEvent _currentVariantChangedEvent;
		private bool _disposed;

		public FlowVisualizationPresenter([NotNull] IFlowVisualizationView view, ProjectVersion projectVersion, CurrentVariantChangedEvent currentVariantChangedEvent) : base(view)
		{
			_projectVersion = projectVersion;
			_currentVariantChangedEvent = currentVariantChangedEvent;
		}

		[CanBeNull]
		public FlowVisualizationDefinitionBase Definition
		{
			get => _definition;
			// The setter has no null check; SetViewFlowInformation skips a null definition, so
			// assigning null only clears the flows.
			set
			{
				if (value != _definition)
				{
					_definition = value;
					SetViewFlowInformation();
					SetViewFlows();
				}
			}
		}

		private void SetViewFlowInformation()
		{
			if (_definition == null)
			{
				return;
			}
			View.SetFlowInformation(_definition.TypeId, _definition.Caption);
		}

		[InternalAPI]
		internal virtual void SetViewFlows()
		{
			var flowData = GetFlowData();
			View.SetFlows(flowData);
		}

		[CanBeNull]
		private ILookup<GeometryPart, FlowData> GetFlowData()
		{
			// Pairs from all items are collected together, so one geometry part can carry flows
			// from several items; with no definition the lookup is empty.
			var result = new List<KeyValuePair<GeometryPart, FlowData>>();
			if (_definition != null)
			{
				foreach (var flowVisualizationItem in _definition.Items)
				{
					var dataDefinition = flowVisualizationItem.DataDefinition;
					if (dataDefinition != null)
					{
						// The coupling level decides which containers are read and which geometry
						// each maps to.
						var containerLevel = dataDefinition.CouplingSpecification.CouplingLevel.ToContainerLevel();
						var flows = from x in GetFlows(containerLevel, dataDefinition, flowVisualizationItem.MemberInfo).DataContainerValues
									where IsValidFlowValue(x.Value)
									select new KeyValuePair<GeometryPart, FlowData>(GetGeometryPart(x.Key, containerLevel), CreateFlowData(flowVisualizationItem.MemberInfo, x.Value));
						result.AddRange(flows);
					}
				}
			}
			return result.ToLookup(x => x.Key, x => x.Value);
		}

		private static bool IsValidFlowValue(double? flowValue)
		{
			// For example, null and 0.0005 are dropped, while -0.002 is kept, because only the
			// magnitude is compared.
			return flowValue.HasValue && Math.Abs(flowValue.Value) > FlowValueTolerance;
		}

		private OutputTableNumericValues GetFlows(ContainerLevel containerLevel, DataDefinitionBase dataDefinition, MemberInfo memberInfo)
		{
			var result = new OutputTableNumericValues();
			// A container with no data for the definition, or whose member yields null, is left
			// out of the result.
			foreach (IDataContainer dataContainer in _projectVersion.GetDataContainers(containerLevel))
			{
				// Goes through the virtual factory so that facade creation can be replaced.
				var dataContainerFacade = CreateDataContainerFacade(dataContainer);
				var data                = dataContainerFacade.GetData(dataDefinition);
				var memberValue         = data != null && TryGetMemberValue(memberInfo, data, out var value) ? value : null;
				if (memberValue != null)
				{
					result.Add(dataContainer, memberValue);
				}
			}
			return result;
		}

		[InternalAPI]
		[NotNull]
		internal virtual DataContainerFacade CreateDataContainerFacade(IDataContainer container)
		{
			return new DataContainerFacade(container, null);
		}

		private static bool TryGetMemberValue(MemberInfo memberInfo, [NotNull] object data, [CanBeNull] out object memberValue)
		{
			// Anything other than a property or a method, such as a field, leaves the value null
			// and returns false.
			memberValue = null;
			try
			{
				if (memberInfo is PropertyInfo propertyInfo)
				{
					// Get the value by calling the property's get method.
					memberValue = propertyInfo.GetValue(data, null);
				}
				else if (memberInfo is MethodInfo methodInfo)
				{
					// Get the value by invoking the method.
					memberValue = methodInfo.Invoke(data, null);
				}
			}
			catch (ArgumentException)
			{
				// Reflection failures, including exceptions thrown by the member itself and
				// wrapped in TargetInvocationException, count as no value instead of propagating.
				memberValue = null;
			}
			catch (System.Reflection.TargetException)
			{
				memberValue = null;
			}
			catch (System.MethodAccessException)
			{
				memberValue = null;
			}
			catch (System.Reflection.TargetInvocationException)
			{
				memberValue = null;
			}
			catch (System.Reflection.TargetParameterCountException)
			{
				memberValue = null;
			}
			catch (InvalidOperationException)
			{
				memberValue = null;
			}
			catch (NotSupportedException)
			{
				memberValue = null;
			}
			return memberValue != null;
		}

		private static GeometryPart GetGeometryPart(IDataContainer dataContainer, ContainerLevel containerLevel)
		{
			// Only Room and BuildingPart map to geometry, a room to its cell and a building part
			// to its face; Project, Group and any other level throw, which aborts the whole
			// GetFlowData call.
			switch (containerLevel)
			{
				case ContainerLevel.Project:
				case ContainerLevel.Group:
				default:
					throw new ArgumentOutOfRangeException(nameof(containerLevel), containerLevel, null);
				case ContainerLevel.Room:
					return ((IRoom)dataContainer).Cell;
				case ContainerLevel.BuildingPart:
					return ((IBuildingPart)dataContainer).Face;
			}
		}

		/// <summary>
		/// Flow type, color, caption and unit come from the member through extension methods; only
		/// the value varies per container.
		/// </summary>
		private static FlowData CreateFlowData(MemberInfo memberInfo, double? value) => new FlowData(memberInfo.GetFlowType(), memberInfo.GetFlowColor(), memberInfo.GetCaption(), value, memberInfo.GetUnitOfMeasurement());

		public override void InitView()
		{
			// Subscribes before the first fill, so a later variant change also refreshes the
			// flows.
			SubscribeToExternalEvents();
			SetViewFlows();
		}

		protected override void Dispose(bool disposing)
		{
			// The guard makes the unsubscribe happen once, even if Dispose runs again, while
			// base.Dispose is still called every time.
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalEvents();
				}
				_disposed = true;
			}
			base.Dispose(disposing);
		}

		private void SubscribeToExternalEvents()
		{
			_currentVariantChangedEvent.Subscribe(OnCurrentVariantChanged);
		}

		private void UnsubscribeFromExternalEvents()
		{
			_currentVariantChangedEvent?.Unsubscribe(OnCurrentVariantChanged);
		}

		private void OnCurrentVariantChanged(Operations.VariantChange variantChange)
		{
			SetViewFlows();
		}
	}
}
