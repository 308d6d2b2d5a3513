/*
 * Abstract store attached to model objects such as building parts, constructions and groups. It
 * holds aspect data and result data, each keyed either by a definition's Guid or by the data's
 * Type, and optionally scoped to a calculation process. Implementers supply the Guid-keyed and
 * Type-keyed abstract members. The virtual overloads here only adapt other call shapes onto those
 * members: definition overloads check for null and pass TypeId to the Guid-keyed member, while
 * generic overloads pass typeof(TData) to the Type-keyed member and cast the Object back. A lookup
 * by definition and a lookup by type therefore reach different abstract members.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// Represents a container capable of containing multiple pieces of additional data.
	/// </summary>
	/// <remarks> Additional data can be injected by invoking <see cref="P:Gardavik.Plugin.Framework.AspectDefinitionBase.CreateData()" /> and
	/// <see cref="O:Gardavik.Plugin.Framework.DataContainerBase.TryGetAspectData" />. Additional data will be injected by the Application Host
	/// when invoking one of the methods: <see cref="M:Gardavik.Plugin.Framework.DataContainerBase.HasResultData(Gardavik.Plugin.Framework.ResultDefinitionBase,Gardavik.Plugin.Framework.CalculationProcessBase)" />,
	/// <see cref="O:Gardavik.Plugin.Framework.DataContainerBase.TryGetResultData" /> or <see cref="O:Gardavik.Plugin.Framework.DataContainerBase.SetResultData" />.
	/// </remarks>
	public abstract class DataContainerBase
	{
		/// <summary>
		/// Gets the object id.
		/// </summary>
		public abstract Guid ObjectId { get; }

		/// <summary>
		/// Gets the tag number.
		/// </summary>
		public abstract String TagNumber { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		public abstract String Name { get; }

		/// <summary>
		/// Gets the description.
		/// </summary>
		public abstract String Description { get; }

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <param name="aspectDefinitionId">The type of aspect data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess,
			out Object data);

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <param name="aspectDefinitionId">The type of aspect data.</param>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetAspectData(Guid aspectDefinitionId, out Object data);

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <param name="aspectDefinitionId">The type of aspect data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The aspect data.</returns>
		public abstract Object GetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess);

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <param name="aspectDefinitionId">The type of aspect data.</param>
		/// <returns>The aspect data.</returns>
		public abstract Object GetAspectData(Guid aspectDefinitionId);

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <param name="aspectDataType">The type of aspect data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess,
			out Object data);

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <param name="aspectDataType">The type of aspect data.</param>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetAspectData(Type aspectDataType, out Object data);

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <param name="aspectDataType">The type of aspect data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The aspect data.</returns>
		public abstract Object GetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess);

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <param name="aspectDataType">The type of aspect data.</param>
		/// <returns>The aspect data.</returns>
		public abstract Object GetAspectData(Type aspectDataType);

		/// <summary>
		/// Determines whether result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDefinitionId">The result definition id.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns><see langword="true"/> if result data was available; otherwise <see langword="false"/>.</returns>
		public abstract Boolean HasResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess);

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDefinitionId">The result definition id.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess,
			out Object data);

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDefinitionId">The result definition id.</param>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetResultData(Guid resultDefinitionId, out Object data);

		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <param name="resultDefinitionId">The result definition id.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="resultData">Input data for the result.</param>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public abstract void SetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess,
			Object resultData);


		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <param name="resultDefinitionId">The result definition id.</param>
		/// <param name="resultData">Input data for the result.</param>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public abstract void SetResultData(Guid resultDefinitionId, Object resultData);

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDataType">The type of the result data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetResultData(Type resultDataType, CalculationProcessBase calculationProcess,
			out Object data);

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDataType">The type of the result data.</param>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public abstract Boolean TryGetResultData(Type resultDataType, out Object data);

		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <param name="resultDataType">The type of the result data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="resultData">Input data for the result.</param>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public abstract void SetResultData(Type resultDataType, CalculationProcessBase calculationProcess,
			Object resultData);


		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <param name="resultDataType">The type of the result data.</param>
		/// <param name="resultData">Input data for the result.</param>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public abstract void SetResultData(Type resultDataType, Object resultData);

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <param name="resultDefinitionId">The result definition id.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The result data.</returns>
		public abstract Object GetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess);

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <param name="resultDefinitionId">The result definition id.</param>
		/// <returns>The result data.</returns>
		public abstract Object GetResultData(Guid resultDefinitionId);

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <param name="resultDataType">The type of data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The result data.</returns>
		public abstract Object GetResultData(Type resultDataType, CalculationProcessBase calculationProcess);

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <param name="resultDataType">The type of data.</param>
		/// <returns>The result data.</returns>
		public abstract Object GetResultData(Type resultDataType);

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override String ToString()
		{
			// Name decides the format first; when it is null or empty the label can only come from
			// the tag.
			if (String.IsNullOrEmpty(Name))
			{
				// Example: with Name null and TagNumber "R12" the result is "R12".
				if (!String.IsNullOrEmpty(TagNumber))
				{
					return TagNumber;
				}
				// When both are null or empty the result is String.Empty rather than null, so
				// callers can display it directly.
				return String.Empty;
			}

			// Only reached with a non-empty Name.
			if (!String.IsNullOrEmpty(TagNumber))
			{
				// With both present, e.g. TagNumber "R12" and Name "Kitchen", the resource format
				// receives "R12" as argument 0 and "Kitchen" as argument 1, and is applied using
				// the current culture rather than the invariant one.
				return String.Format(CultureInfo.CurrentCulture,
					Resources.DataContainerBase_ToStringFormat, TagNumber, Name);
			}
			// A Name without a tag is returned as is, e.g. "Kitchen".
			return Name;
		}

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <param name="aspectDefinition">The type of aspect data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="aspectDefinition" /> is <see langword="null" />.
		/// </exception>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public virtual Boolean TryGetAspectData(AspectDefinitionBase aspectDefinition,
			CalculationProcessBase calculationProcess, out Object data)
		{
			// Only the definition's TypeId is used, so a null definition is rejected before any
			// lookup in the implementation runs.
			if (aspectDefinition == null)
			{
				throw new ArgumentNullException("aspectDefinition");
			}
			// Forwards to the Guid-keyed overload with TypeId, so any definition object reporting
			// the same TypeId finds the same aspect data.
			return TryGetAspectData(aspectDefinition.TypeId, calculationProcess, out data);
		}

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <param name="aspectDefinition">The type of aspect data.</param>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="aspectDefinition" /> is <see langword="null" />.
		/// </exception>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public virtual Boolean TryGetAspectData(AspectDefinitionBase aspectDefinition, out Object data)
		{
			// Same null rule as the process-scoped overload; without the check, reading TypeId
			// would throw NullReferenceException instead.
			if (aspectDefinition == null)
			{
				throw new ArgumentNullException("aspectDefinition");
			}
			// Forwards to the Guid-keyed overload that takes no calculation process.
			return TryGetAspectData(aspectDefinition.TypeId, out data);
		}

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <param name="aspectDefinition">The type of aspect data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The aspect data.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="aspectDefinition" /> is <see langword="null" />.
		/// </exception>
		public virtual Object GetAspectData(AspectDefinitionBase aspectDefinition,
			CalculationProcessBase calculationProcess)
		{
			// A null definition throws here rather than being passed on as an empty id.
			if (aspectDefinition == null)
			{
				throw new ArgumentNullException("aspectDefinition");
			}
			// Returns whatever the Guid-keyed implementation returns for this TypeId within the
			// given process, without any cast.
			return GetAspectData(aspectDefinition.TypeId, calculationProcess);
		}

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <param name="aspectDefinition">The type of aspect data.</param>
		/// <returns>The aspect data.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="aspectDefinition" /> is <see langword="null" />.
		/// </exception>
		public virtual Object GetAspectData(AspectDefinitionBase aspectDefinition)
		{
			// Same null rule as the other definition-based overloads.
			if (aspectDefinition == null)
			{
				throw new ArgumentNullException("aspectDefinition");
			}
			// Forwards to the process-free Guid-keyed getter.
			return GetAspectData(aspectDefinition.TypeId);
		}

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		public virtual Boolean TryGetAspectData<TData>(CalculationProcessBase calculationProcess, out TData data)
		{
			// Receives whatever the Type-keyed implementation hands back, including null when
			// nothing is found.
			Object o;
			// The key is typeof(TData), the compile-time type argument, not a definition id:
			// TryGetAspectData<IFoo> asks the Type-keyed overload for typeof(IFoo).
			Boolean result = TryGetAspectData(typeof(TData), calculationProcess, out o);
			// The cast runs even when result is false. For a reference type TData a null o stays
			// null, and an object of another type throws InvalidCastException.
			data = (TData) o;
			// The implementation's bool is passed through unchanged.
			return result;
		}

		/// <summary>
		/// Tries to determine if aspect data of a specific type is available in the container.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="data">The requested aspect data, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested aspect data was available; otherwise, <see langword="false"/>.</returns>
		public virtual Boolean TryGetAspectData<TData>(out TData data)
		{
			Object o;
			// Same lookup as above, through the Type-keyed overload that takes no calculation
			// process.
			Boolean result = TryGetAspectData(typeof(TData), out o);
			// Same cast rule: null stays null for reference types, and a mismatched object throws
			// InvalidCastException.
			data = (TData) o;
			return result;
		}

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The aspect data.</returns>
		public virtual TData GetAspectData<TData>(CalculationProcessBase calculationProcess)
		{
			// Unchecked cast of whatever the Type-keyed getter returns; an object that is not a
			// TData throws InvalidCastException.
			return (TData) GetAspectData(typeof(TData), calculationProcess);
		}

		/// <summary>
		/// Gets the aspect data.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <returns>The aspect data.</returns>
		public virtual TData GetAspectData<TData>()
		{
			// Process-free counterpart, with the same cast behaviour.
			return (TData) GetAspectData(typeof(TData));
		}

		/// <summary>
		/// Determines whether result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns><see langword="true"/> if result data was available; otherwise <see langword="false"/>.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="resultDefinition" /> is <see langword="null" />.
		/// </exception>
		public virtual Boolean HasResultData(ResultDefinitionBase resultDefinition, CalculationProcessBase calculationProcess)
		{
			// Result lookups by definition follow the same rule as aspect lookups: null throws,
			// and only TypeId is used.
			if (resultDefinition == null)
			{
				throw new ArgumentNullException("resultDefinition");
			}
			// Delegates the availability check to the Guid-keyed HasResultData for this TypeId
			// within the given process.
			return HasResultData(resultDefinition.TypeId, calculationProcess);
		}

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public virtual Boolean TryGetResultData(ResultDefinitionBase resultDefinition,
			CalculationProcessBase calculationProcess, out Object data)
		{
			// A null definition throws ArgumentNullException before the out parameter is assigned.
			if (resultDefinition == null)
			{
				throw new ArgumentNullException("resultDefinition");
			}
			// The data returned through the out parameter is whatever the Guid-keyed
			// implementation yields, whether a merged or a single result object.
			return TryGetResultData(resultDefinition.TypeId, calculationProcess, out data);
		}

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate",
			Justification = "Method is meant for situations where an explicit type is not available.")]
		public virtual Boolean TryGetResultData(ResultDefinitionBase resultDefinition, out Object data)
		{
			// Same null rule without a calculation process.
			if (resultDefinition == null)
			{
				throw new ArgumentNullException("resultDefinition");
			}
			// Forwards to the process-free Guid-keyed TryGetResultData.
			return TryGetResultData(resultDefinition.TypeId, out data);
		}

		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="resultData">The optional input data for the result.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="resultDefinition" /> is <see langword="null" />.
		/// </exception>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public virtual void SetResultData(ResultDefinitionBase resultDefinition, CalculationProcessBase calculationProcess,
			Object resultData)
		{
			// The definition is required even when resultData is null, so a removal by definition
			// also needs a non-null definition.
			if (resultDefinition == null)
			{
				throw new ArgumentNullException("resultDefinition");
			}
			// Passing a null resultData through unchanged is what turns this call into a removal,
			// per the summary.
			SetResultData(resultDefinition.TypeId, calculationProcess, resultData);
		}


		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <param name="resultData">The optional input data for the result.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="resultDefinition" /> is <see langword="null" />.
		/// </exception>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public virtual void SetResultData(ResultDefinitionBase resultDefinition, Object resultData)
		{
			// Same null rule as the process-scoped overload.
			if (resultDefinition == null)
			{
				throw new ArgumentNullException("resultDefinition");
			}
			// Forwards to the process-free Guid-keyed setter.
			SetResultData(resultDefinition.TypeId, resultData);
		}

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		public virtual Boolean TryGetResultData<TData>(CalculationProcessBase calculationProcess, out TData data)
		{
			Object o;
			// The key is typeof(TData), so a result stored under another type, even a base or
			// derived one, is not found by this type.
			Boolean result = TryGetResultData(typeof (TData), calculationProcess, out o);
			// The cast runs regardless of the returned bool, with the same rules as the aspect
			// variant.
			data = (TData) o;
			return result;
		}

		/// <summary>
		/// Tries to determine if result data of a specific type is available in the container.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="data">The requested merged or single result object instance, if available; otherwise, <see langword="null"/>.</param>
		/// <returns><see langword="true"/> if the requested merged or single result object instance was available; otherwise, <see langword="false"/>.</returns>
		public virtual Boolean TryGetResultData<TData>(out TData data)
		{
			Object o;
			// Process-free counterpart of the lookup above.
			Boolean result = TryGetResultData(typeof (TData), out o);
			data = (TData) o;
			return result;
		}


		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="resultData">The result data.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public virtual void SetResultData<TData>(TData resultData, CalculationProcessBase calculationProcess)
		{
			// The key is the static type argument, not resultData's runtime type. When TData is
			// inferred from a variable declared as Object, the data is stored under
			// typeof(Object), even though the instance is more specific.
			SetResultData(typeof (TData), calculationProcess, resultData);
		}

		/// <summary>
		/// Sets or removes, if <paramref name="resultData" /> is <see langword="null" />,
		/// result data of a specific type.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="resultData">The result data.</param>
		/// <remarks>
		/// If the result data object instance is living in a <see cref="DataContainerBase"/>
		/// then the instance data of <paramref name="resultData" /> gets replaced by the actual data
		/// of the result calculation.
		/// </remarks>
		public virtual void SetResultData<TData>(TData resultData)
		{
			// Same keying rule without a calculation process; a null resultData for a reference
			// TData asks for removal.
			SetResultData(typeof (TData), resultData);
		}

		/// <summary>
		/// Clears result data.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		public virtual void ClearResultData(ResultDefinitionBase resultDefinition,
			CalculationProcessBase calculationProcess)
		{
			// Passing null to the three-argument overload removes the entry. A null
			// resultDefinition throws ArgumentNullException from that overload, unlike the
			// process-free ClearResultData below.
			SetResultData(resultDefinition, calculationProcess, null);
		}

		/// <summary>
		/// Clears result data.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		public virtual void ClearResultData(ResultDefinitionBase resultDefinition)
		{
			// A null definition is silently ignored here instead of throwing.
			if (resultDefinition != null)
			{
				// The (Object) cast fixes the overload choice. With a bare null,
				// SetResultData<TData>(TData, CalculationProcessBase) would also apply, with TData
				// inferred as ResultDefinitionBase, and would win as the better match. That call
				// would store the definition object itself under typeof(ResultDefinitionBase)
				// instead of clearing this definition's entry.
				SetResultData(resultDefinition, (Object) null);
			}
		}

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The result data.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="resultDefinition" /> is <see langword="null" />.
		/// </exception>
		public virtual Object GetResultData(ResultDefinitionBase resultDefinition, CalculationProcessBase calculationProcess)
		{
			// Null is rejected before TypeId is read.
			if (resultDefinition == null)
			{
				throw new ArgumentNullException("resultDefinition");
			}
			// Returns the untyped result for this TypeId within the given process; callers cast it
			// themselves.
			return GetResultData(resultDefinition.TypeId, calculationProcess);
		}

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <param name="resultDefinition">The result definition.</param>
		/// <returns>The result data.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="resultDefinition" /> is <see langword="null" />.
		/// </exception>
		public virtual Object GetResultData(ResultDefinitionBase resultDefinition)
		{
			// Same null rule without a calculation process.
			if (resultDefinition == null)
			{
				throw new ArgumentNullException("resultDefinition");
			}
			// Forwards to the process-free Guid-keyed getter.
			return GetResultData(resultDefinition.TypeId);
		}

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <param name="calculationProcess">The current calculation process.</param>
		/// <returns>The result data.</returns>
		public virtual TData GetResultData<TData>(CalculationProcessBase calculationProcess)
		{
			// Looks up by typeof(TData), not by any definition id, and casts without checking, so
			// a mismatched object throws InvalidCastException.
			return (TData) GetResultData(typeof (TData), calculationProcess);
		}

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <typeparam name="TData">The type of the data.</typeparam>
		/// <returns>The result data.</returns>
		public virtual TData GetResultData<TData>()
		{
			// Process-free counterpart, with the same keying and cast rules.
			return (TData) GetResultData(typeof (TData));
		}
	}
}
