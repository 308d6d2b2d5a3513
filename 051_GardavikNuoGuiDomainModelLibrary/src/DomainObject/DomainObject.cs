using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.PropertyValuesHashCode;
using Gardavik.NuoGui.DomainModel.Library.Relevancy;
using Gardavik.NuoGui.DomainModel.Library.Validation;
using Gardavik.NuoGui.DomainModel.Library.Properties;
using Gardavik.Elements.Common;
using log4net;

namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
	/// <summary>
	/// Provides a base class for all persistent objects in The model.
	/// </summary>
#if !SILVERLIGHT
	[Serializable]
#endif
	[DebuggerDisplay ("{GetDebuggerDisplay(),nq}")]
	public abstract class DomainObject : INotifyPropertyChanged, INotifyModelChanged, IValidate, IDomainCopy, IPropertyValuesHashCode, IRelevant, IEquatable<DomainObject>
	{
		bool _subscribedToPropertiesPropertyChanged;

#if !SILVERLIGHT
		[NonSerialized]
#endif
		Gardavik.NuoGui.DomainModel.Library.DomainProperty.IDomainProperty[] _domainPropertyFieldsValues;

		bool _subscribedToPropertiesModelChanged;

#if !SILVERLIGHT
		[NonSerialized]
#endif
		int? _hashCode;

		private long _id;

#if !SILVERLIGHT
		[NonSerialized]
#endif
		IOrmUtility _ormUtility;

#if !SILVERLIGHT
		[NonSerialized]
#endif
		DomainObject _thisOrProxy;

#if !SILVERLIGHT
		[NonSerialized]
#endif
		private bool _isEagerLoaded;

#if !SILVERLIGHT
		[NonSerialized]
#endif
		private DomainTreeLoader _treeLoader;

#if !SILVERLIGHT
		[NonSerialized]
#endif
        private DomainObject _cloneFrom;

#if !SILVERLIGHT
		[field: NonSerialized]
#endif
		private event PropertyChangedEventHandler _propertyChanged;
		private event PropertyChangedEventHandler _propertyChangedSerializable;

#if !SILVERLIGHT
		[field: NonSerialized]
#endif
		private event EventHandler<ModelChangedEventArgs> _modelChanged;
		private event EventHandler<ModelChangedEventArgs> _modelChangedSerializable;
#if!SILVERLIGHT
		private readonly object _propertyChangedSubscriptionLock = new object();
		private readonly object _modelChangedSubscriptionLock = new object();
#endif

#if!SILVERLIGHT
		[NonSerialized]
#endif
		private string _propertyValueHashCode = String.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="DomainObject"/> class.
		/// </summary>
		/// <remarks>
		/// Protected constructor for abstract class.
		/// </remarks>
		protected DomainObject ()
		{
			_treeLoader = new DomainTreeLoader (this);
		}

		/// <summary>
		/// Gets or sets the id of this instance.
		/// </summary>
		/// <value>The id of this instance.</value>
#if !SILVERLIGHT
		[System.Xml.Serialization.XmlIgnore]
#endif
		public virtual long ID
		{
			get { return _id; }
			set
			{
				if (_id != value)
				{
					_id = value;
					_hashCode = null;
				}
			}
		}

		private string GetDebuggerDisplay()
		{
			IOrmUtility ormUtility;
			var id = (TryGetOrmUtility (out ormUtility) && !ormUtility.IsInitialized (this)) ? (object)"[lazy]" : ID;
			return string.Format (CultureInfo.InvariantCulture, "{0}:{1}", GetType().Name, id);
		}

		protected Gardavik.NuoGui.DomainModel.Library.DomainProperty.IDomainProperty[] DomainPropertyFieldsValues
		{
			get
			{
				if (_domainPropertyFieldsValues == null)
				{
					var result = DomainPropertyInfo.GetDomainPropertyValues (this);
					_domainPropertyFieldsValues = result.ToArray();
				}
				return _domainPropertyFieldsValues;
			}
		}

#if !SILVERLIGHT
		[OnDeserialized]
#endif
		private void OnDeserialized (StreamingContext context)
		{
			/// _propertyChangedSerializable cannot be deserialized if the delegates subscried to it are not serializable. In this case _propertyChanged will be null
			/// after deserializing.
			if (_propertyChangedSerializable != null)
			{
				_propertyChanged = (PropertyChangedEventHandler)_propertyChangedSerializable.Clone();
			}

			/// _propertyChanged can be null in the case when the instance has been subscribed, then serialized and then deserialized: you are not going to subscribe
			/// _propertyChanged by himself next time you subscribe _propertyChangedSerializable, it will be count as the first subscriber. 
			if (!IsPropertyChangedSubscribed && _subscribedToPropertiesPropertyChanged)
			{
				UnsubscribeFromPropertyChanged();
			}

			_modelChanged = _modelChangedSerializable;

			if (!IsModelChangedSubscribed && _subscribedToPropertiesModelChanged)
			{
				UnsubscribeFromModelChanged();
			}

			_treeLoader = new DomainTreeLoader (this);
		}

		/// <summary>
		/// Loads the domain properties of this instance recursively.
		/// </summary>
		public virtual void LoadEager ()
		{
			if (_isEagerLoaded)
			{
				return;
			}

			LoadPropertiesWithCompositionRelation();
			LoadPropertiesWithNonCompositionRelation();
			_isEagerLoaded = true;
		}

		public virtual void LoadPropertiesWithCompositionRelation()
		{
			_treeLoader.LoadPropertiesWithCompositionRelation();
		}

		public virtual void LoadPropertiesWithNonCompositionRelation()
		{
			_treeLoader.LoadPropertiesWithNonCompositionRelation();
		}

		/// <summary>
		/// Validates whole tree of corresponding object compositions.
		/// </summary>
		/// <returns>
		/// Errors occurred during validation.
		/// </returns>
		public virtual ValidationError[] Validate (bool validateCompositions)
		{
			return DomainPropertyFieldsValues.SelectMany(property => property.Validate(validateCompositions)).ToArray();
		}

		#region INotifyPropertyChanged Members

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				if (value != null)
				{
#if!SILVERLIGHT
					lock (_propertyChangedSubscriptionLock)
					{
#endif
						if (!IsPropertyChangedSubscribed)
						{
							SubscribeToPropertyChanged();
						}
						if (value.IsSerializable())
						{
							_propertyChangedSerializable += value;
						}
						_propertyChanged += value;
#if!SILVERLIGHT
					}
#endif
				}
			}
			remove
			{
				if (value != null)
				{
#if!SILVERLIGHT
					lock (_propertyChangedSubscriptionLock)
					{
#endif
						_propertyChanged -= value;
						_propertyChangedSerializable -= value;
						if (!IsPropertyChangedSubscribed)
						{
							UnsubscribeFromPropertyChanged();
						}
#if!SILVERLIGHT
					}
#endif
				}
			}
		}

		/// <summary>
		/// Gets a flag indicating whether own property change event is subscribed or not.
		/// </summary>
		protected bool IsPropertyChangedSubscribed
		{
			get { return _propertyChanged.HasInvocations(); }
		}

		private void SubscribeToPropertyChanged()
		{
			if (!_subscribedToPropertiesPropertyChanged)
			{
				foreach (var propertyField in DomainPropertyFieldsValues)
				{
					propertyField.PropertyChanged += DomainPropertyPropertyChanged;
				}
				_subscribedToPropertiesPropertyChanged = true;
			}
		}

		private void UnsubscribeFromPropertyChanged()
		{
			if (_subscribedToPropertiesPropertyChanged)
			{
				foreach (var propertyField in DomainPropertyFieldsValues)
				{
					propertyField.PropertyChanged -= DomainPropertyPropertyChanged;
				}
				_subscribedToPropertiesPropertyChanged = false;
			}
		}

		private void DomainPropertyPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			var domainProperty = (IDomainProperty)sender;
			if (e.PropertyName == "Value")
			{
				OnPropertyChanged (domainProperty.PropertyName);
			}
		}

		/// <summary>
		/// Called when a property is changed.
		/// </summary>
		/// <param name="e">
		/// Event args whith changed property name.
		/// </param>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (ActiveComponentSetting.Instance.Responsive)
			{
				var eh = _propertyChanged;
				if (eh != null)
				{
					eh.Invoke(this, e);
				}
			}
		}

		/// <summary>
		/// Called when a property is changed.
		/// </summary>
		/// <param name="propertyname">
		/// Changed property name.
		/// </param>
		protected void OnPropertyChanged (string propertyname)
		{
			OnPropertyChanged(new PropertyChangedEventArgs (propertyname));
		}

		#endregion

		#region INotifyModelChanged Members

		public virtual event EventHandler<ModelChangedEventArgs> ModelChanged
		{
			add
			{
				if (value != null)
				{
#if!SILVERLIGHT
					lock (_modelChangedSubscriptionLock)
					{
#endif
						if (!IsModelChangedSubscribed)
						{
							SubscribeToModelChanged();
						}
						if (value.IsSerializable())
						{
							_modelChangedSerializable += value;
						}
						_modelChanged += value;
#if!SILVERLIGHT
					}
#endif
				}
			}
			remove
			{
				if (value != null)
				{
#if!SILVERLIGHT
					lock (_modelChangedSubscriptionLock)
					{
#endif
						_modelChangedSerializable -= value;
						_modelChanged -= value;
						if (!IsModelChangedSubscribed)
						{
							UnsubscribeFromModelChanged();
						}
#if!SILVERLIGHT
					}
#endif
				}
			}
		}

		/// <summary>
		/// Called when changes in the model are done.
		/// </summary>
		/// <param name="eventArgs">
		/// Information about the changed attribute.
		/// </param>
		protected virtual void OnModelChanged (ModelChangedEventArgs eventArgs)
		{
			ResetPropertyValueHashCode();

			if (ActiveComponentSetting.Instance.Responsive)
				if (IsModelChangedSubscribed)
				{
					eventArgs.SetSender (this);
					_modelChanged (this, eventArgs);
				}
		}

		/// <summary>
		/// Gets a flag indicating whether own model change event is subscribed or not.
		/// </summary>
		protected internal virtual bool IsModelChangedSubscribed
		{
			get { return _modelChanged.HasInvocations(); }
		}

		/// <summary>
		/// Called when a property is changed.
		/// </summary>
		/// <typeparam name="T">
		/// Type of the changed property.
		/// </typeparam>
		/// <param name="propertyName">
		/// Changed property name.
		/// </param>
		/// <param name="oldValue">
		/// Old value of the changed property.
		/// </param>
		/// <param name="newValue">
		/// New value of the changed property.
		/// </param>
		protected virtual void OnModelChanged<T>(string propertyName, T oldValue, T newValue)
		{
			var eventArgs = new ModelChangedEventArgs (propertyName, oldValue, newValue);
			OnModelChanged (eventArgs);
		}

		/// <summary>
		/// Called when a property value is changed
		/// </summary>
		/// <typeparam name="T">
		/// Type of the changed property.
		/// </typeparam>
		/// <param name="propertyName">
		/// Assigned property name.
		/// </param>
		/// <param name="oldValue">
		/// Old value.
		/// </param>
		/// <param name="newValueFunction">
		/// Function to calculate new value.
		/// </param>
		protected void OnModelChanged<T>(string propertyName, T oldValue, Func<T> newValueFunction)
		{
			var eventArgs = new ModelChangedEventArgs(propertyName, oldValue, () => newValueFunction());
			OnModelChanged (eventArgs);
		}

		/// <summary>
		/// Encapsulates regular setter in <see cref="ModelChange.ModelChangedEventArgs"/>. Use it only, if you need event raising in second phase of undo/redo.
		/// </summary>
		/// <remarks>
		/// Encapsulation is necessary when you need to store information about old value. This is a kind of storing the information in time of old value, when the method is called,
		/// not in the time of execution.
		/// </remarks>
		/// <typeparam name="T">
		/// Type of encapsulated value.
		/// </typeparam>
		/// <param name="actionChange">
		/// Encapsulated action does the change in the model.
		/// </param>
		/// <param name="propertyName">
		/// Assigned property name.
		/// </param>
		/// <param name="valueFunction">
		/// Function to calculate new value.
		/// </param>
		/// <returns>
		///  A delegate to the call of encapsulated method. Call that instead of the encapsulated method directly.
		/// </returns>
		protected virtual Action EncapsulateInRaiseModelChanged<T>(Action actionChange, string propertyName, Func<T> valueFunction)
		{
			if (!ActiveComponentSetting.Instance.Responsive)
			{
				return actionChange;
			}
			return () =>
			{
				var oldValue = valueFunction();
				actionChange();
				OnModelChanged(propertyName, oldValue, valueFunction());
			};
		}

		protected virtual void SubscribeToModelChanged()
		{
			if (!_subscribedToPropertiesModelChanged)
			{
				foreach (var propertyField in DomainPropertyFieldsValues)
				{
					propertyField.ModelChanged += DomainPropertyModelChanged;
				}
				_subscribedToPropertiesModelChanged = true;
			}
		}

		protected virtual void UnsubscribeFromModelChanged()
		{
			if (_subscribedToPropertiesModelChanged)
			{
				foreach (var propertyField in DomainPropertyFieldsValues)
				{
					propertyField.ModelChanged -= DomainPropertyModelChanged;
				}
				_subscribedToPropertiesModelChanged = false;
			}
		}

		private void DomainPropertyModelChanged (object sender, ModelChangedEventArgs e)
		{
			var domainProperty = (IDomainProperty)sender;
			if (e.PropertyName == "Value")
			{
				ModelChangedEventArgs eventArgs;
				if (e.InnerEventArgs == null)
				{
					eventArgs = new ModelChangedEventArgs(domainProperty.PropertyName, e.OldValue, e.NewValue);
					eventArgs.IsUndoRedoChange = e.IsUndoRedoChange;
				}
				else
				{
					eventArgs = new ModelChangedEventArgs(domainProperty.PropertyName, e.InnerEventArgs);
				}
				OnModelChanged(eventArgs);
			}
		}

		#endregion

		#region IEquatable<DomainObject> Members

		/// <summary>
		/// Determines wether both instances of <see cref="DomainObject"/> are considered equal.
		/// </summary>
		/// <param name="other">
		/// Instance to compare with.
		/// </param>
		/// <returns>
		/// <c>true</c>, if both instances are considered equal, otherwise <c>false</c>.
		/// </returns>
		public virtual bool Equals(DomainObject other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// DomainObject detects equality by reference, or by ID when the ID is set (not 0)
			// and the proxy aware types are equal.
			return ID != 0 && ProxyAwareType == other.ProxyAwareType && ID == other.ID;
		}

		/// <summary>
		/// Determines wether this instance of <see cref="DomainObject"/> is equal to another.
		/// </summary>
		/// <param name="obj">
		/// Another object to compare with.
		/// </param>
		/// <returns>
		/// <c>true</c>, if this instance is equal to <paramref name="obj"/>, otherwise <c>false</c>.
		/// </returns>
		public override bool Equals (object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			return Equals(obj as DomainObject);
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		/// <returns>
		/// The hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			if (!_hashCode.HasValue)
			{
				int hashCode = 0;

				if (ID != 0)
				{
					hashCode = (hashCode*397) ^ ID.GetHashCode();
					hashCode = (hashCode * 397) ^ ProxyAwareType.GetHashCode();
				}
				else
				{
					hashCode = (hashCode * 397) ^ Guid.NewGuid().GetHashCode();
				}

				_hashCode = hashCode;
			}

			return _hashCode.Value;
		}

		#endregion

		#region Comparing Operators

		/// <summary>
		/// Compares left with right.
		/// </summary>
		/// <param name="left">
		/// Instance to compare.
		/// </param>
		/// <param name="right">
		/// Instance to compare.
		/// </param>
		/// <returns>
		/// <c>true</c> if left and right are considered equal.
		/// </returns>
		public static bool operator == (
			DomainObject left,
			DomainObject right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Compares left with right.
		/// </summary>
		/// <param name="left">
		/// Instance to compare.
		/// </param>
		/// <param name="right">
		/// Instance to compare.
		/// </param>
		/// <returns>
		/// <c>true</c> if left and right are NOT considered equal.
		/// </returns>
		public static bool operator !=(DomainObject left, DomainObject right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Compares left with right.
		/// </summary>
		/// <param name="left">
		/// Instance to compare.
		/// </param>
		/// <param name="right">
		/// Instance to compare.
		/// </param>
		/// <returns>
		/// <c>true</c> if left and right are considered equal.
		/// </returns>
		public static bool operator == (
			object left,
			DomainObject right)
		{
			return Equals(left as DomainObject, right);
		}

		/// <summary>
		/// Compares left with right.
		/// </summary>
		/// <param name="left">
		/// Instance to compare.
		/// </param>
		/// <param name="right">
		/// Instance to compare.
		/// </param>
		/// <returns>
		/// <c>true</c> if left and right are NOT considered equal.
		/// </returns>
		public static bool operator != (
			object left,
			DomainObject right)
		{
			return !Equals(left as DomainObject, right);
		}

		/// <summary>
		/// Compares left with right.
		/// </summary>
		/// <param name="left">
		/// Instance to compare.
		/// </param>
		/// <param name="right">
		/// Instance to compare.
		/// </param>
		/// <returns>
		/// <c>true</c> if left and right are considered equal.
		/// </returns>
		public static bool operator == (
			DomainObject left,
			object right)
		{
			return Equals(left, right as DomainObject);
		}

		/// <summary>
		/// Compares left with right.
		/// </summary>
		/// <param name="left">
		/// Instance to compare.
		/// </param>
		/// <param name="right">
		/// Instance to compare.
		/// </param>
		/// <returns>
		/// <c>true</c> if left and right are NOT considered equal.
		/// </returns>
		public static bool operator != (
			DomainObject left,
			object right)
		{
			return !Equals(left, right as DomainObject);
		}

		#endregion

		/// <summary>
		/// Gets a string representation of this instance.
		/// </summary>
		/// <returns>
		/// A string representation of this instance.
		/// </returns>
		public override string ToString ()
		{
			return DomainObjectToString();
		}

		/// <summary>
		/// Gets a string representation of this instance.
		/// </summary>
		protected string DomainObjectToString ()
		{
			return string.Format(CultureInfo.CurrentCulture, "[Id={0}]", ID);
		}

		/// <summary>
		/// Gets an exception, that indicates a value is not handled
		/// by some method.
		/// </summary>
		/// <param name="unhandledValue">
		/// A value to be set by the returned exception.
		/// </param>
		/// <returns>
		/// An instance of <see cref="InvalidOperationException"/>.
		/// </returns>
		protected static InvalidOperationException CreateValueNotHandledException (object unhandledValue)
		{
			return new InvalidOperationException (String.Format (CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, unhandledValue));
		}

		protected virtual DomainTreeLoader TreeLoader { get { return _treeLoader; } }

		#region IDomainCopy

		static readonly ILog Logger = LogManager.GetLogger(typeof(DomainObject));

		public static List<DomainObject> DomainCopySecondPassReference = null;

		public virtual DomainObject CopyToObjectContainer(IDomainObjectContainer container)
		{
			return CopyToObjectContainer(container, false);
		}

		public virtual DomainObject CopyToObjectContainer(IDomainObjectContainer container, bool copyReferenceOnly)
		{
			return DoDomainCopy(container, !copyReferenceOnly);
		}

		public virtual DomainObject DomainCopy()
		{
			return DoDomainCopy(null, true);
		}

		public virtual DomainObject DoDomainCopy(IDomainObjectContainer destination, bool deepCopy)
		{
			DomainObject copy;
			if (deepCopy)
			{
				// We will try to create the empty instance of the same type and pour the fields
				// from the original instance to the copy one.
				var constructor = GetType().GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
				if (constructor == null)
				{
					throw new MissingMethodException(string.Format(CultureInfo.InvariantCulture, "Type {0} has not parameterless constructor.", GetType()));
				}
				copy = (DomainObject)constructor.Invoke(new object[] { });
                copy.CloneFrom = (DomainCopySecondPassReference != null) ? this : null;
				copy.ID = 0;
			}
			else
			{
				// Use this instance by default.
				copy = this;
			}
			int counter = 0;
			var copyNetProperties = DomainPropertyInfo.GetDomainPropertyFields(copy.ProxyAwareType);
			foreach (var propertyField in DomainPropertyInfo.GetDomainPropertyFields(ProxyAwareType))
			{
				var fieldInfo = copyNetProperties[counter++];
				// For collections assing values from one collection to already created collection in copy.
				if (fieldInfo.FieldType.IsGenericType && fieldInfo.FieldType.GetGenericArguments()[0].Name.StartsWith("IAssociation"))
				{
					object sourceAssociation = propertyField.GetValue(this);
					if (sourceAssociation.GetType().GetProperty("Value").GetValue(sourceAssociation, null) is IList value)
					{
						object association = fieldInfo.GetValue(copy);
						PropertyInfo pi = association.GetType().GetProperty("Value");

						var list = pi.GetValue(association, null) as IList;
						if (list == null)
						{
							// Create and set the list
							Type t = fieldInfo.FieldType.GetGenericArguments()[0].GetGenericArguments()[0];
							list = (IList)Activator.CreateInstance(typeof(AssociationCollection<>).MakeGenericType(t));
							pi.SetValue(association, list, null);
						}

						if (deepCopy)
						{
							bool hasCompositionRelation = (bool)sourceAssociation.GetType().GetField("hasCompositionRelation", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField).GetValue(sourceAssociation);
							list.Clear();
							foreach (var itm in value)
							{
								if (itm is DomainObject)
								{
									if (hasCompositionRelation)
									{
										list.Add(((DomainObject)itm).DoDomainCopy(destination, true));
									}
									else
									{
										list.Add(itm); // the same item
                                        if (DomainCopySecondPassReference != null)
                                        {
                                            Logger.DebugFormat("DoDomainCopy : object {0}.{1:d4}->{2}.{3:d4} should be replaced in second pass", ProxyAwareType.Name, ID, ((DomainObject)itm).ProxyAwareType.Name, ((DomainObject)itm).ID);
                                            DomainCopySecondPassReference.Add((DomainObject)itm);
                                        }
									}
								}
								else
								{
									list.Add(itm);
								}
							}
						}
						else
						{
							foreach (var itm in value)
							{
								if (itm is DomainObject item)
								{
									item.DoDomainCopy(destination, false);
								}
							}
						}
					}
				}
				else
				{
					var domainProperty = propertyField.GetValue(this) as IDomainProperty;
					var valueCopy = domainProperty.DoDomainCopy(destination, deepCopy);
					if (deepCopy && domainProperty.PropertyName != "ObjectId")
					{
						fieldInfo.SetValue(copy, valueCopy);
					}
				}
			}
			copy = AddObjectToContainer(copy, destination);
			return copy;
		}

#if !SILVERLIGHT
		[Persistence(false)]
#endif
		public virtual DomainObject CloneFrom
		{
			get
			{
				return _cloneFrom;
			}
			set
			{
				_cloneFrom = value;
			}
		}

		public virtual void DoDomainCopySecondPass(List<DomainObject> replaceList, IDomainObjectContainer destination)
		{
			foreach (var property in DomainPropertyFieldsValues )
			{
				if (property.Value is IList list)
				{
					while (true)
					{
						DomainObject replaceItm = null;
						foreach (var itm in list)
						{
							if (itm is DomainObject)
							{
								if (replaceList.Contains((DomainObject)itm) && ((DomainObject)itm).CloneFrom == null)
								{
									replaceItm = (DomainObject)itm;
									break;
								}
								else
								{
									((DomainObject)itm).DoDomainCopySecondPass(replaceList, destination);
								}
							}
						}
						if (replaceItm != null)
						{
							Logger.DebugFormat("replacing {0} #{1}#", replaceItm.ProxyAwareType, replaceItm.ID);
							list.Remove(replaceItm);
							var obj2 = destination.GetContainerByType(replaceItm.ProxyAwareType).FindClone(replaceItm);
							list.Add(obj2);
						}
						else
						{
							// exit the cycle
							break;
						}
					}
				}
				DomainObject replaceObject = property.Value as DomainObject;
				if (replaceObject != null)
				{
					if (replaceList.Contains(replaceObject) && replaceObject.CloneFrom == null)
					{
						Logger.DebugFormat("replacing {0} #{1}#", replaceObject.ProxyAwareType, replaceObject.ID);
						object obj2 = destination.GetContainerByType(replaceObject.ProxyAwareType).FindClone(replaceObject);
						property.GetType().GetProperty("Value").SetValue(property, obj2, null);
						replaceObject = obj2 as DomainObject;
					}
					bool hasCompositionRelation = (bool)property.GetType().GetField("hasCompositionRelation", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField).GetValue(property);
					if (hasCompositionRelation)
					{
						replaceObject.DoDomainCopySecondPass(replaceList, destination);
					}
				}
			}
		}

		private static DomainObject FindObjectByHashCode(DomainObject itm, IDomainObjectContainer container, out IContainerOfObjectsWithHashCode list)
		{
			list = null;
			if (itm == null || container == null)
			{
				return null;
			}
			list = container.GetContainerByType(itm.ProxyAwareType);
			if (list == null)
			{
				return null;
			}
			var type = itm.GetType();
			string md5HashCode = itm.GetPropertyValuesHashCode();
			return list.FindObjectWithHashCode(type, md5HashCode);
		}

		internal static DomainObject FindObjectByHashCode(DomainObject itm, IDomainObjectContainer container)
		{
			return FindObjectByHashCode(itm, container, out _);
		}

		private static DomainObject AddObjectToContainer(DomainObject itm, IDomainObjectContainer container)
		{
			var existingImp = FindObjectByHashCode(itm, container, out var list);
			if (list != null && existingImp == null)
			{
				list.AddObject(itm);
			}
			return existingImp ?? itm;
		}

		#endregion IDomainCopy

		#region IPropertyValuesHashCode Members

		/// <summary>
		/// Gets the hash code depending on the properties values of the object for all properties.
		/// </summary>
		public virtual string GetPropertyValuesHashCode()
		{
			// Without its own subscription to the properties' ModelChanged, a change cannot reset
			// the cached value, so it is calculated again.
			if (string.IsNullOrEmpty(_propertyValueHashCode) || !_subscribedToPropertiesModelChanged)
			{
				_propertyValueHashCode = CalculatePropertyValuesHashCode();
			}
			return _propertyValueHashCode;
		}

		protected virtual void ResetPropertyValueHashCode()
		{
			_propertyValueHashCode = null;
		}

		protected internal virtual IDomainProperty[] DomainPropertiesForHashCode
		{
			get { return DomainPropertyFieldsValues; }
		}

		protected virtual string CalculatePropertyValuesHashCode()
		{
			var builder = new StringBuilder ();
			foreach (var property in DomainPropertiesForHashCode)
			{
				if (property.Value != null && !(property.Value is Color) && !(property.PropertyName == "ObjectId"))
				{
					var propertyCalculatesHashCode = property.Value as IPropertyValuesHashCode;
					if (propertyCalculatesHashCode != null)
					{
						if (property.IsCompositionRelation)
						{
							string hashCode = propertyCalculatesHashCode.GetPropertyValuesHashCode();
							builder.Append (hashCode);
						}
					}
					else
					{
						string valueToCompute;
						var valueProperty = property.Value.GetType().GetProperty("Value");
						if (valueProperty != null)
						{
							var value = valueProperty.GetValue(property.Value, null);
							valueToCompute = value != null ? value.ToString() : null;
						}
						else
						{
							valueToCompute = property.Value.ToString();
						}
						
						if (!string.IsNullOrEmpty(valueToCompute))
						{
							var valueHashCode = PropertyValuesHashCodeHelper.GetMd5HashCode(valueToCompute);
							builder.Append(valueHashCode);
						}
					}
				}
			}

			return PropertyValuesHashCodeHelper.GetMd5HashCode (builder.ToString());
		}

		#endregion

		#region IRelevant Members

		private bool GetRelevancy (
			string propertyPath,
			bool includeModuleRelevancy,
			CalculationModuleType modules,
			ExposedDataType exposedTypes)
		{
			if (propertyPath == string.Empty)
			{
				return true;
			}

			var properties = propertyPath.Split (new[] {'.'});
			var isRelevant = includeModuleRelevancy ?
				IsRelevantForModule (modules, exposedTypes, properties [0]) :
				IsRelevant (properties [0]);

			if (!isRelevant)
			{
				return false;
			}

			if (properties.Length == 1)
			{
				return true;
			}

			propertyPath = propertyPath.Remove (0, properties [0].Length + 1);

			foreach (var propertyInfo in GetType().GetProperties (BindingFlags.Public | BindingFlags.Instance))
			{
				if (propertyInfo.Name == properties [0])
				{
					var propertyValue = propertyInfo.GetValue (this, null);
					if (propertyValue is DomainObject domainObject)
					{
						isRelevant = domainObject.GetRelevancy (propertyPath, includeModuleRelevancy, modules, exposedTypes);
					}
					else
					{
						isRelevant = true;
					}
					break;
				}
			}

			return isRelevant;
		}

		/// <summary>
		/// Gets the flag indicating that the property with the given path has to be shown for the user.
		/// </summary>
		/// <param name="propertyPath">
		/// Path to the property.
		/// </param>
		/// <returns>
		/// <c>true</c> if property is relevant, otherwise <c>false</c>.
		/// </returns>
		public virtual bool GetRelevancy (string propertyPath)
		{
			return GetRelevancy(propertyPath, false, CalculationModuleType.All, ExposedDataType.All);
		}

		/// <summary>
		/// Gets the flag indicating that the property with the given path has to be shown for the user.
		/// </summary>
		/// <param name="propertyPath">
		/// Path to the property.
		/// </param>
		/// <param name="modules">
		/// Modules to determine relevancy for.
		/// </param>
		/// <param name="exposedTypes">
		/// List of exposed data types relevance to consider.
		/// </param>
		/// <returns>
		/// <c>true</c> if property is relevant, otherwise <c>false</c>.
		/// </returns>
		public virtual bool GetRelevancy (
			string propertyPath,
			CalculationModuleType modules,
			ExposedDataType exposedTypes)
		{
			return GetRelevancy(propertyPath, true, modules, exposedTypes);
		}

		/// <summary>
		/// Gets a flag indicating whether a property with the given path is read-only.
		/// </summary>
		/// <param name="property">
		/// Path to the property to get read-state for.
		/// </param>
		/// <returns>
		/// <c>true</c> if property is read-only, otherwise <c>false</c>.
		/// </returns>
		public virtual bool GetReadOnly (string property)
		{
			return property == String.Empty || IsReadOnly (property);
		}

		protected virtual bool IsRelevant (string propertyName)
		{
			return true;
		}

		protected virtual bool IsRelevantForModule (CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
		{
			var type = GetType();
			return CalculationModuleUsageAttributeHelper.IsRelevant (modules, type, propertyName) ||
				ExposedDataUsageAttributeHelper.IsRelevant (exposedTypes, type, propertyName);
		}

		protected virtual bool IsReadOnly (string propertyName)
		{
			return true;
		}

		#endregion

		/// <summary>
		/// Names of the properties, for bindings and change events; derived types add theirs.
		/// </summary>
		public class PropertyNames
		{
		}

		public virtual Type ProxyAwareType
		{
			get
			{
				return GetType();
			}
		}

		protected virtual DomainObject ThisOrProxy
		{
			get
			{
				if (_thisOrProxy == null)
				{
					if (TryGetOrmUtility (out var ormUtility) && ormUtility.TryGetProxy (this, out var proxy))
					{
						_thisOrProxy = proxy;
					}
					else
					{
						_thisOrProxy = this;
					}
				}
				return _thisOrProxy;
			}
		}

		private bool TryGetOrmUtility (out IOrmUtility ormUtility)
		{
			ormUtility = _ormUtility ?? (ServiceLocator.Container.TryResolve (out _ormUtility) ? _ormUtility : null);
			return ormUtility != null;
		}
	}
}
