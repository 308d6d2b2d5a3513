using System.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
  /// <summary>
  /// Groups statements that are used by multiple property writers.
  /// </summary>
  public class PropertyWriterPlaceholders
  {
    /// <summary>
    /// The three collections are shared by all property writers, so statements from every property
    /// are appended in writer order.
    /// </summary>
    private readonly CodeStatementCollection _initializeComponentStatements = new CodeStatementCollection();
    private readonly CodeStatementCollection _currentItemChangedEventHandlerStatements = new CodeStatementCollection();
    private readonly CodeStatementCollection _initializeAfterDataItemSetStatements = new CodeStatementCollection();

    private int _tabIndex;

    /// <summary>
    /// Gets the <see cref="CodeStatementCollection"/>, that get added to the EventHandler CurrentItemChanged method.
    /// </summary>
    public CodeStatementCollection CurrentItemChangedEventHandler
    {
      get { return _currentItemChangedEventHandlerStatements; }
    }

    /// <summary>
    /// Gets the <see cref="CodeStatementCollection"/>, that get added to the method InitializeComponent.
    /// </summary>
    public CodeStatementCollection InitializeComponent
    {
      get { return _initializeComponentStatements; }
    }

    /// <summary>
    /// Gets the <see cref="CodeStatementCollection"/>, that get added to the method InitializeAfterDataItemSet.
    /// </summary>
    public CodeStatementCollection InitializeAfterDataItemSet
    {
      get { return _initializeAfterDataItemSetStatements; }
    }

    /// <summary>
    /// Requests a new unique tab index.
    /// </summary>
    /// <returns>Number that is unique for the control.</returns>
    public CodePrimitiveExpression<int> RequestNewTabIndex()
    {
      // Pre-increment means the first control gets tab index 1 and each request yields the next
      // number.
      _tabIndex++;
      return new CodePrimitiveExpression<int>(_tabIndex);
    }
  }
}
