using System;
using System.Threading;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library.ActiveComponent
{
  /// <summary>Singleton that stores common settings for all active components.</summary>
  public sealed class ActiveComponentSetting
  {
    /// <summary>Singleton instance of the class.</summary>
    public static readonly ActiveComponentSetting Instance = new ActiveComponentSetting();

    /// <summary>Hides default constructor to inforce singleton access via instance.</summary>
    private ActiveComponentSetting()
    {
    }

    /// <summary>Gets a value indicating whether the whole application is responsive to user input.</summary>
    public bool Responsive
    {
      // Any outstanding request makes the application non-responsive.
      get { return this._nonResponsiveRequestCounter <= 0; }
    }

    /// <summary>Signals that the application shall not be responsive to user input.</summary>
    /// <returns>A <see cref="Finalizer"/> that returns the application to normal responsiveness when disposed.</returns>
    public IDisposable BeginNonResponsiveModus()
    {
      Interlocked.Increment(ref this._nonResponsiveRequestCounter);
      // Pair each call with exactly one EndNonResponsiveModus, which the returned object is built
      // to invoke.
      return new Finalizer(this.EndNonResponsiveModus);
    }

    /// <summary>Signals end of non-responsive mode.</summary>
    public void EndNonResponsiveModus()
    {
      // An unmatched end is undone, so the counter goes 0 → -1 → 0 and never stays negative.
      if (Interlocked.Decrement(ref this._nonResponsiveRequestCounter) < 0)
      {
        Interlocked.Increment(ref this._nonResponsiveRequestCounter);
      }
    }

    /// <summary>Keeps track of all requests for non-responsive mode.</summary>
    private int _nonResponsiveRequestCounter;
  }
}
