/*
 * Keeps one VariantResult per project variant and exposes the result of the current variant as
 * Data and DefinitionId. On construction it reads the current project's variants through the
 * service locator. Later it follows variant copy and removal through the IVariantsEventHandler
 * callbacks. Changes to the entry for the current variant are relayed as PropertyChanged for Data
 * or DefinitionId. A listener on the collection is attached while handlers exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
  [Serializable]
  public abstract class ResultBase : DomainObject, IAppliedData, IVariantsEventHandler
  {
    private readonly DomainProperty<IAssociationCollection<VariantResult>> _variantResultsProperty;

    [NonSerialized]
    private ProjectVersion _currentProjectVersion;

    protected ResultBase()
    {
      var variantResults = BuildVariantResultsForProjectVariants(variant => new VariantResult(variant));
      _variantResultsProperty = new DomainProperty<IAssociationCollection<VariantResult>>("VariantResults", true, new AssociationCollection<VariantResult>(variantResults));
    }

    protected ResultBase(Guid definitionId)
    {
      var variantResults = BuildVariantResultsForProjectVariants(variant => new VariantResult(variant) { DefinitionId = definitionId});
      _variantResultsProperty = new DomainProperty<IAssociationCollection<VariantResult>>("VariantResults", true, new AssociationCollection<VariantResult>(variantResults));
    }

    /// <summary>
    /// Gives one result per variant when a project manager resolves. Gives an empty list when the
    /// manager has no version or no variants. Gives a single result with a null variant when no
    /// manager is registered.
    /// </summary>
    private static List<VariantResult> BuildVariantResultsForProjectVariants(Func<Variant,VariantResult> newVariantResultAction)
    {
      List<VariantResult> result;
      IProjectManager iProjectManagers;
      if (Gardavik.Elements.Common.ServiceLocator.Container.TryResolve<IProjectManager>(out iProjectManagers))
      {
        if (iProjectManagers.CurrentProjectVersion != null &&
            iProjectManagers.CurrentProjectVersion.Variants != null)
        {
          result = iProjectManagers.CurrentProjectVersion.Variants.Select(newVariantResultAction).ToList();
        }
        else
        {
          result = new List<VariantResult>();
        }
      }
      else
      {
        var variantResult = newVariantResultAction(null);
        result = new List<VariantResult> { variantResult };
      }
      return result;
    }

    private Variant CurrentVariant
    {
      get
      {
        IProjectManager iProjectManager;
        // The project version is cached the first time one with a current variant is found. After
        // that, the current variant is read from that cached version on each access.
        if (_currentProjectVersion == null &&
            Gardavik.Elements.Common.ServiceLocator.Container.TryResolve<IProjectManager>(out iProjectManager) &&
            iProjectManager.CurrentProjectVersion != null &&
            iProjectManager.CurrentProjectVersion.CurrentVariant != null)
        {
          _currentProjectVersion = iProjectManager.CurrentProjectVersion;
        }

        if (_currentProjectVersion != null)
        {
          return _currentProjectVersion.CurrentVariant;
        }
        else
        {
          return null;
        }
      }
    }

    protected virtual VariantResult CurrentVariantResult
    {
      get
      {
        // Throws rather than returning null, so Data and DefinitionId need a result to exist for
        // the current variant.
        var result = GetVariantResult(CurrentVariant);
        if (result == null)
        {
          throw new InvalidOperationException("ResultBase.CurrentVariantResult not found");
        }
        return result;
      }
    }

    [Persistence(false)]
    public virtual object Data
    {
      get { return CurrentVariantResult.Data; }
      set { CurrentVariantResult.Data = value; }
    }

    public virtual Guid DefinitionId
    {
      get { return CurrentVariantResult.DefinitionId; }
    }

    public virtual object GetData(Variant variant)
    {
      // Returns null when no result matches the variant. SingleOrDefault throws if more than one
      // result matches.
      return GetVariantResult(variant)?.Data;
    }

    public virtual void SetData(Variant variant, object data)
    {
      // Needs a result for the variant to exist already.
      GetVariantResult(variant).Data = data;
    }

    public virtual IAssociationCollection<VariantResult> VariantResults
    {
      get { return _variantResultsProperty.Value; }
      set { _variantResultsProperty.Value = value; }
    }

    public override event PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        // Attaches the collection listener only when the first handler is added. Removal detaches
        // it once no handlers are left.
        if (value != null && !IsPropertyChangedSubscribed)
        {
          _variantResultsProperty.ModelChanged += VariantResultsPropertyOnModelChanged;
        }
        base.PropertyChanged += value;
      }
      remove
      {
        base.PropertyChanged -= value;
        if (value != null && !IsPropertyChangedSubscribed)
        {
          _variantResultsProperty.ModelChanged -= VariantResultsPropertyOnModelChanged;
        }
      }
    }

    private void VariantResultsPropertyOnModelChanged(object sender, ModelChangedEventArgs e)
    {
      // Filters to changes under the current variant's entry, using its position in the
      // collection. Entries for other variants raise nothing.
      var propertyPathBuilder = new PropertyPathBuilder().Add("Value").Add(VariantResults.IndexOf(CurrentVariantResult));
      if (e.PropertyPath.StartsWith(propertyPathBuilder.ToString(), StringComparison.InvariantCulture))
      {
        RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantResultProperty(e, "Data", "Data");
        RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantResultProperty(e, "DefinitionId", "DefinitionId");
      }
    }

    private void RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantResultProperty(ModelChangedEventArgs e,
                                                                                           string variantResultPropertyName, string resultPropertyName)
    {
      var variantResultPropertySubPath =
        new PropertyPathBuilder().Add("Value").Add(VariantResults.IndexOf(CurrentVariantResult)).Add(variantResultPropertyName);

      // Only an exact path match for the named property raises PropertyChanged. Deeper changes
      // below that property are ignored.
      if (e.PropertyPath == variantResultPropertySubPath.ToString())
      {
        OnPropertyChanged(resultPropertyName);
      }
    }

    private VariantResult GetVariantResult(Variant variant)
    {
      return VariantResults.SingleOrDefault(x => x.Variant == variant);
    }

    public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
    {
      // The new result for the copied variant takes the current DefinitionId. Only that value is
      // set here, and no data is carried over from the original variant.
      var variantResult = new VariantResult(copiedVariant)
      {
        DefinitionId = DefinitionId
      };
      VariantResults.Add(variantResult);
    }

    public virtual void HandleVariantRemoved(Variant variant)
    {
      var variantResult = VariantResults.SingleOrDefault(x => x.Variant == variant);
      if (variantResult != null)
      {
        VariantResults.Remove(variantResult);
      }
    }

    public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
    {
      // Data now resolves against a different variant result, so bound listeners are told to read
      // it again.
      OnPropertyChanged("Data");
    }
  }
}
