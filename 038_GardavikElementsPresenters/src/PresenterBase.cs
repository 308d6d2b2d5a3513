/*
 * Presenter base tied to a view. Subscribing to the view's Disposed event makes disposing the view
 * dispose the presenter. Child presenters are built either by registered factory delegates, after
 * checking that the child type has a fitting constructor, or by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Gardavik.Elements.Presenters
{
    public abstract class PresenterBase : IDisposable
    {
        private bool _disposed;

        protected PresenterBase(IView view)
        {
            View = view;

            if (View != null)
            {
                View.Disposed += ViewOnDisposed;
            }
        }

        protected internal IView View { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~PresenterBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Builds a child presenter of the requested type from the given constructor arguments,
        /// preferring a registered factory over Activator.
        /// </summary>
        protected internal TChild CreateChild<TChild>(params object[] args)
            where TChild : PresenterBase
        {
            // A bare null argument arrives as a null array, so it is turned into one null
            // argument.
            if (args == null)
                args = new object[] { null };

            var childType = typeof(TChild);
            // Only the first factory registered for the type is used on this call.
            var creator = _typesWithCreateMethod.FirstOrDefault(x => x.Item1 == childType);
            if (creator != null)
            {
                ValidateConstructorExistence(childType, args);

                var child = (TChild) creator.Item2(args);
                // Used factories are consumed while others remain: with two registered for a type,
                // the first call uses and removes the first one, and every later call uses the
                // second one.
                if (_typesWithCreateMethod.Count(x => x.Item1 == childType) > 1)
                    _typesWithCreateMethod.Remove(creator);

                return child;
            }
            else
            {
                // With no factory, a missing constructor surfaces as Activator's own exception.
                return (TChild) Activator.CreateInstance(childType, args);
            }
        }

        /// <summary>
        /// Factories in registration order, keyed by presenter type, where one type may appear
        /// several times.
        /// </summary>
        private readonly List<Tuple<Type, Func<object[], PresenterBase>>> _typesWithCreateMethod =
            new List<Tuple<Type, Func<object[], PresenterBase>>>();

        public void AddCreateMethod<TPresenter>(Func<object[], TPresenter> createMethod)
            where TPresenter : PresenterBase
        {
            var tuple = Tuple.Create(typeof(TPresenter), (Func<object[], PresenterBase>) createMethod);
            _typesWithCreateMethod.Add(tuple);
        }

        /// <summary>
        /// Throws MissingMethodException unless a public, protected or protected internal
        /// constructor has exactly as many parameters as there are arguments, each assignable from
        /// its argument.
        /// </summary>
        private static void ValidateConstructorExistence(Type type, params object[] args)
        {
            var constructorParameters =
                type.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .Where(x => x.IsFamilyOrAssembly || x.IsPublic || x.IsFamily)
                    .Select(constructor => constructor.GetParameters())
                    .Where(p => p.Length == args.Length)
                    .ToArray();

            var found = false;
            // A null argument has no type and is treated as matching any parameter, so (null) fits
            // a constructor taking a string.
            var argumentTypes = args.Select(x => x?.GetType()).ToArray();
            foreach (var parameters in constructorParameters)
            {
                found = true;
                for (var i = 0; i < parameters.Length; i++)
                    found &= argumentTypes[i] == null || parameters[i].ParameterType.IsAssignableFrom(argumentTypes[i]);

                if (found)
                    break;
            }

            if (!found)
            {
                var pars = string.Join(", ", argumentTypes.Select(x => $"[{x?.Name ?? "null"}]"));
                var ctor = $"ctor({pars})";
                throw new MissingMethodException(type.Name, ctor);
            }
        }

        protected void ValidateNonDisposedState()
        {
            if (_disposed)
                throw new ObjectDisposedException(ToString());
        }

        public abstract void InitView();

        /// <summary>
        /// The view is touched only when disposing, not from the finalizer; repeat calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && View != null)
                {
                    View.Disposed -= ViewOnDisposed;
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Disposing the view disposes this presenter.
        /// </summary>
        private void ViewOnDisposed(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
