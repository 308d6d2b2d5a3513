/*
 * Presents a cluster configuration's item tree in a cluster view and keeps it in step with
 * configuration changes, changes to the shared framework item collection and view commands.
 * Assigning ClusterConfiguration refreshes the tree only after InitView has run, while the delete
 * and edit buttons are re-evaluated on every update. InitView must run once: it initializes the
 * facade, fills the view and subscribes to collection and view events, and Dispose removes those
 * subscriptions. Subclasses supply delete, edit and the predefined check; copy, Excel export and
 * framework item lookup are handled here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.Elements.Presenters.Plugin
{
	public abstract class ClusterPresenterBase : Presenter<IClusterView>
	{
		private ClusterConfiguration _clusterConfiguration;
		private readonly ReadOnlyObservableCollection<IFrameworkItem> _items;
		private readonly DefinitionActivatedEvent _definitionActivatedEvent;
		/// <summary>
		/// Set at the end of InitView; until then tree updates are skipped, and a second InitView
		/// throws.
		/// </summary>
		private bool _isViewInitialized;
		private static readonly ILog Logger = LogManager.GetLogger(typeof(ClusterPresenterBase));

		protected ClusterPresenterBase([NotNull] IClusterView view, [NotNull] ReadOnlyObservableCollection<IFrameworkItem> frameworkItems, [NotNull] ClusterConfigurationFacade clusterConfigurationFacade, [NotNull] DefinitionActivatedEvent definitionActivatedEvent) : base(view)
		{
			_items                = frameworkItems;
			ClusterConfigurationFacade = clusterConfigurationFacade;
			_definitionActivatedEvent = definitionActivatedEvent;
		}

		[NotNull]
		protected ClusterConfigurationFacade ClusterConfigurationFacade { get; }

		[InternalAPI]
		protected internal virtual ClusterConfiguration ClusterConfiguration
		{
			get => _clusterConfiguration;
			// Null is rejected, and assigning the same reference does nothing, so the view is
			// refreshed only on a real change.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				if (value != _clusterConfiguration)
				{
					_clusterConfiguration = value;
					UpdateView();
				}
			}
		}

		protected void UpdateView()
		{
			if (_isViewInitialized)
			{
				// Before InitView the tree is left alone, because InitView itself pushes the tree
				// when a configuration exists.
				SetClusterItemTreeInView();
			}
			EnableViewButtons();
		}

		private void SetClusterItemTreeInView()
		{
			ClusterItemBase clusterItemBase = ClusterConfiguration.ClusterItem;
			View.SetClusterItemTree(clusterItemBase);
		}

		public override void InitView()
		{
			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}
			// The facade is initialized before the configuration is read or the view is filled.
			ClusterConfigurationFacade.Init();
			if (ClusterConfiguration != null)
			{
				SetClusterItemTreeInView();
			}
			EnableViewButtons();
			SubscribeToExternalEvents();
			// Set only after every setup step has succeeded.
			_isViewInitialized = true;
		}

		protected override void Dispose(bool disposing)
		{
			// Runs whether or not InitView ran; the null checks in the unsubscribe step cover a
			// partly built presenter.
			UnsubscribeFromExternalEvents();
			base.Dispose(disposing);
		}

		private void SubscribeToExternalEvents()
		{
			((INotifyCollectionChanged)_items).CollectionChanged += ItemsOnCollectionChanged;
			View.CopyRequested                  += ViewOnCopyRequested;
			View.DeleteRequested                += ViewOnDeleteRequested;
			View.ExportToExcelRequested         += ViewOnExportToExcelRequested;
			View.EditRequested                  += ViewOnEditRequested;
		}

		private void UnsubscribeFromExternalEvents()
		{
			if (_items != null)
			{
				((INotifyCollectionChanged)_items).CollectionChanged -= ItemsOnCollectionChanged;
			}
			if (View != null)
			{
				View.CopyRequested                  -= ViewOnCopyRequested;
				View.DeleteRequested                -= ViewOnDeleteRequested;
				View.ExportToExcelRequested         -= ViewOnExportToExcelRequested;
				View.EditRequested                  -= ViewOnEditRequested;
			}
		}

		private void EnableViewButtons()
		{
			// Both buttons follow one rule: they are off when there is no configuration or when it
			// is predefined.
			View.EnableDelete(ClusterConfiguration != null && !ConfigurationIsPredefined);
			View.EnableEdit(ClusterConfiguration != null && !ConfigurationIsPredefined);
		}

		[InternalAPI]
		protected internal abstract void ViewOnDeleteRequested(object sender, EventArgs eventArgs);

		[InternalAPI]
		protected internal abstract void ViewOnEditRequested(object sender, EventArgs eventArgs);

		[InternalAPI]
		[NotNull]
		protected internal abstract bool ConfigurationIsPredefined { get; }

		private void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
		{
			// Add and Remove refresh only when the changed items overlap the displayed cluster,
			// Reset always refreshes, Move changes nothing shown, and any other action, such as
			// Replace, throws.
			switch (notifyCollectionChangedEventArgs.Action)
			{
				case NotifyCollectionChangedAction.Add:
				{
					var newItems = notifyCollectionChangedEventArgs.NewItems.Cast<IFrameworkItem>();
					SetClusterItemTreeInView(newItems);
					break;
				}

				case NotifyCollectionChangedAction.Remove:
				{
					var oldItems = notifyCollectionChangedEventArgs.OldItems.Cast<IFrameworkItem>();
					SetClusterItemTreeInView(oldItems);
					break;
				}

				case NotifyCollectionChangedAction.Reset:
				{
					SetClusterItemTreeInView();
					break;
				}

				case NotifyCollectionChangedAction.Move:
					break;
				
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, notifyCollectionChangedEventArgs.Action));
			}
		}

		private void SetClusterItemTreeInView([NotNull] IEnumerable<IFrameworkItem> items)
		{
			var clusterItem = ClusterConfiguration.ClusterItem;
			// Skips rebuilding the tree for changes that don't touch its content.
			if (HasOverlap(clusterItem, items))
			{
				SetClusterItemTreeInView();
			}
		}

		private static bool HasOverlap(ClusterItemBase clusterItem, IEnumerable<IFrameworkItem> items)
		{
			if (clusterItem == null)
			{
				return false;
			}
			// Cluster content is matched by ActivationType and ContentId against each item's
			// ActivationType and TypeId; Tuple equality compares values, so removing an item
			// (TableDefinition, id A) overlaps a cluster holding content (TableDefinition, id A)
			// and triggers a refresh.
			return (from x in clusterItem.GetContentItems() select Tuple.Create(x.ActivationType, x.ContentId)).Intersect(from x in items select Tuple.Create(x.ActivationType, x.TypeId)).Any();
		}

		private void ViewOnCopyRequested(object sender, EventArgs eventArgs)
		{
			ClusterConfiguration clone     = ClusterConfigurationFacade.GetClusterClone(ClusterConfiguration);
			// Single needs exactly one ClusterConfigurationItem in the collection whose
			// Configuration is the clone's reference, so the facade must already have added the
			// clone to the items; otherwise this throws.
			var item  = _items.OfType<ClusterConfigurationItem>().Single(x => x.Configuration == clone);
			var payload = new ActivationPayload(item);
			// Publishing the clone's item lets subscribers activate the new copy.
			_definitionActivatedEvent.Publish(payload);
		}

		private void ViewOnExportToExcelRequested(object sender, EventArgs eventArgs)
		{
			if (View.TryGetExcelFilePath(out var filePath))
			{
				FileStream fileStreamOrNull = null;
				try
				{
					fileStreamOrNull = File.Create(filePath);
					bool isOk = View.FillExcel(fileStreamOrNull, ClusterConfiguration.ClusterItem);
					// The stream is closed before the file is opened or deleted, and set to null
					// so the finally block doesn't dispose it a second time.
					fileStreamOrNull.Dispose();
					fileStreamOrNull = null;
					if (isOk)
					{
						if (View.GetPermissionToOpenExcel())
						{
							StartFile(filePath);
						}
					}
					else
					{
						Logger.NotifyUserFormat(ErrorKey.UnableToWriteExcelFile, ClusterConfiguration, filePath);
						// A failed fill leaves no partial file behind.
						File.Delete(filePath);
					}
				}
				catch (IOException)
				{
					// Failures while creating or writing the file are reported to the user through
					// the logger instead of being thrown.
					Logger.NotifyUserFormat(ErrorKey.UnableToCreateExcelFile, ClusterConfiguration, filePath);
				}
				catch (Exception ex) when (ex is UnauthorizedAccessException || ex is ArgumentException || ex is PathTooLongException || ex is DirectoryNotFoundException || ex is NotSupportedException)
				{
					Logger.NotifyUserFormat(ErrorKey.UnableToOpenExcelFileForWriting, ClusterConfiguration, filePath);
				}
				finally
				{
					fileStreamOrNull?.Dispose();
				}
			}
		}

		private static void StartFile([NotNull] [PathReference] string filePath)
		{
			try
			{
				// Hands the path to Process.Start; only a missing file is caught and reported.
				Process.Start(filePath);
			}
			catch (FileNotFoundException fnfEx)
			{
				Logger.NotifyUserFormat(ErrorKey.FileNotFound, fnfEx, filePath);
			}
		}

		public bool IsOutputRelated => ClusterConfigurationFacade.IsOutputRelated(ClusterConfiguration);

		public bool TryGetFrameworkItem(ClusterContent clusterContent, out IFrameworkItem frameworkItem)
		{
			if (clusterContent == null)
			{
				throw new ArgumentNullException("clusterContent");
			}
			// Only eight activation types are accepted, and any other throws
			// ArgumentOutOfRangeException before the search.
			ValidateActivationType(clusterContent.ActivationType);
			// Takes the first item whose TypeId equals the content's ContentId and whose
			// activation type matches; no match gives null and false.
			frameworkItem = _items.FirstOrDefault(x => x.TypeId == clusterContent.ContentId && x.ActivationType == clusterContent.ActivationType);
			return frameworkItem != null;
		}

		private static void ValidateActivationType(ActivationType activationType)
		{
			if (activationType != ActivationType.AppliedAspect && activationType != ActivationType.TableDefinition && activationType != ActivationType.EditableTableDefinition
				&& activationType != ActivationType.TableConfiguration && activationType != ActivationType.ControlReport && activationType != ActivationType.FormattedReport && activationType != ActivationType.FlowVisualization && activationType != ActivationType.Column3DVisualization)
			{
				throw new ArgumentOutOfRangeException("activationType", activationType, null);
			}
		}
	}
}
