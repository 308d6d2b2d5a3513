/*
 * Generates a CodeDom declaration for a control class that shows the public properties of
 * DataType, named after that type with a "Control" suffix and derived from DataItemControlBase.
 * Build checks that DataType is set, sorts the visible properties into display groups, then
 * creates the empty type and a fixed list of member writers. The writers share a ControlMembers
 * wrapper and a PropertyWriterPlaceholders object. The writers and the group box writer then run
 * in three passes whose order is kept: empty members, then group boxes with property controls,
 * then statements.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Gardavik.CodeDom.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common.Dictionaries;
using Gardavik.WinForms.Control.Member;
using Gardavik.WinForms.Control.Properties;

namespace Gardavik.WinForms.Control
{
    public class ControlCodeTypeBuilder
    {
        private Type _dataType;

        public Type DataType
        {
            get { return _dataType; }
            // Null is accepted and clears the type; any other non-class type, such as a struct,
            // enum or interface, is rejected before the field changes.
            set
            {
                if (value != null && !value.IsClass)
                {
                    var message = string.Format(CultureInfo.CurrentCulture, "Type {0} is not a class.", value);
                    throw new ArgumentException(message);
                }
                _dataType = value;
            }
        }

        /// <summary>
        /// Synchronized locks on this builder instance, so concurrent Build calls on one builder
        /// run one at a time; the DataType setter is not covered by that lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual CodeTypeDeclaration Build()
        {
            ValidateBuildState();
            return CreateTypeDeclaration();
        }

        private void ValidateBuildState()
        {
            // Build cannot run without a data type; the message comes from the
            // PropertyNotSetFormat resource.
            if (_dataType == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.PropertyNotSetFormat, "PocoType");
                throw new InvalidOperationException(message);
            }
        }

        private CodeTypeDeclaration CreateTypeDeclaration()
        {
            // Groups are computed first, because their count goes to InitializeComponentWriter and
            // the list itself drives the group box writing.
            List<GroupInfo> groups = GetGroups();
            CodeTypeDeclaration codeTypeDeclaration = CreateEmptyType();
            ControlMembers controlMembers = new ControlMembers(codeTypeDeclaration);

            var propertyWriterPlaceholders = new PropertyWriterPlaceholders();
            List<MemberWriterBase> memberWriters = CreateMemberWriters(propertyWriterPlaceholders,
                codeTypeDeclaration.Name, groups.Count);

            //Initialize all properties of memberwriters
            memberWriters.ForEach(
                x =>
                {
                    x.Members = controlMembers;
                    x.DataType = _dataType;
                });

            // Fields go in after every writer has received Members and DataType, but before any
            // writer adds its own member.
            AddFields(controlMembers);

            // Every writer adds its empty member before the group boxes and property controls are
            // written. Statements are added only after that, while the writers and the group box
            // writer share the same placeholders object.
            memberWriters.ForEach(x => x.AddEmptyMember());

            AddDataPropertyControls(controlMembers, propertyWriterPlaceholders, groups);

            memberWriters.ForEach(x => x.AddStatements());

            return codeTypeDeclaration;
        }

        private static List<MemberWriterBase> CreateMemberWriters(PropertyWriterPlaceholders propertyWriterPlaceholders,
            string controlName, int groupCount)
        {
            // The order of this list is the order in which each pass visits the writers.
            return new List<MemberWriterBase>
            {
                new DefaultConstructorWriter(),
                new DataItemPropertyWriter(),
                new InitializeComponentWriter(controlName, propertyWriterPlaceholders, groupCount),
                new CurrentItemChangedEventHandlerWriter(propertyWriterPlaceholders),
                new InitializeAfterDataItemSetWriter(propertyWriterPlaceholders),
                new DisposeWriter()
            };
        }

        private CodeTypeDeclaration CreateEmptyType()
        {
            // For a data type named Customer this yields a class CustomerControl whose only base
            // type is DataItemControlBase.
            return new CodeTypeDeclaration
            {
                Name = _dataType.Name + "Control",
                BaseTypes = { typeof(DataItemControlBase) }
            };
        }

        private void AddFields(ControlMembers controlMembers)
        {
            // The container field starts as null in the generated code.
            var components = new CodeMemberField<IContainer>("_components")
            {
                InitExpression = new CodePrimitiveExpression(null)
            };
            controlMembers.Add(components);

            var dataItem = new CodeMemberField(_dataType, "_dataItem");
            controlMembers.Add(dataItem);

            var bindingSource = new CodeMemberField<BindingSource>("bindingSource");
            controlMembers.Add(bindingSource);

            var helpProvider = new CodeMemberField<HelpProvider>("helpProvider");
            controlMembers.Add(helpProvider);

            var tableLayoutPanel = new CodeMemberField<DoubleBufferedTableLayoutPanel>("tableLayoutPanel");
            controlMembers.Add(tableLayoutPanel);
        }

        private static void AddDataPropertyControls(ControlMembers controlMembers,
            PropertyWriterPlaceholders propertyWriterPlaceHolders, List<GroupInfo> groups)
        {
            // The collection writer is not run here; it is handed to the group box writer, whose
            // Write call drives both.
            var propertyControlsCollectionWriter = new PropertyControlsCollectionWriter(controlMembers,
                propertyWriterPlaceHolders, groups);

            var groupBoxWriter = new GroupBoxWriter(controlMembers, propertyWriterPlaceHolders,
                controlMembers.TableLayoutPanel, groups, propertyControlsCollectionWriter);
            groupBoxWriter.Write();
        }

        private List<GroupInfo> GetGroups()
        {
            DisplayAttribute defaultGroupName = GetDefaultGroupName();
            OrderedDictionary<string, GroupInfo> allGroups = new OrderedDictionary<string, GroupInfo>();
            // Sorting by MetadataToken gives a stable order tied to the metadata tokens of the
            // properties. GetProperties returns public instance and static properties alike.
            IOrderedEnumerable<PropertyInfo> properties = _dataType.GetProperties().OrderBy(x => x.MetadataToken);
            foreach (PropertyInfo propertyInfo in properties)
            {
                PropertyInfoWrapper propertyInfoWrapper = new PropertyInfoWrapper(propertyInfo);
                // Properties the wrapper marks as not visible get no control and create no group.
                if (!propertyInfoWrapper.Visible)
                {
                    continue;
                }

                DisplayAttribute displayAttribute = propertyInfoWrapper.DisplayAttribute;
                // A property with no DisplayAttribute, or one with an empty GroupName, falls into
                // the default group.
                displayAttribute = displayAttribute == null || string.IsNullOrEmpty(displayAttribute.GroupName)
                    ? defaultGroupName
                    : displayAttribute;
                // A property in the default group whose type IsGenericIList accepts gets its own
                // group instead. The group is named by its display name or, with no attribute, by
                // its property name. For example, a List<int> property Tags with no attribute ends
                // up in a group "Tags".
                if (propertyInfoWrapper.PropertyType.IsGenericIList() && displayAttribute.Equals(defaultGroupName))
                {
                    var group = propertyInfoWrapper.DisplayAttribute != null
                        ? propertyInfoWrapper.DisplayAttribute.GetName()
                        : propertyInfoWrapper.Name;
                    displayAttribute = new DisplayAttribute {GroupName = group};
                }
                if (!allGroups.Contains(displayAttribute.GroupName))
                {
                    // The default group is inserted at position 0 whenever it first appears, so it
                    // always comes first. Other groups keep the order in which they were first
                    // seen: properties A (default), B (group X), C (list) and D (default) give
                    // [default: A, D], [X: B], [C: C].
                    if (displayAttribute.Equals(defaultGroupName))
                    {
                        allGroups.Insert(0, displayAttribute.GroupName, new GroupInfo(displayAttribute));
                    }
                    else
                    {
                        allGroups.Add(displayAttribute.GroupName, new GroupInfo(displayAttribute));
                    }
                }
                // The property is appended to its group, so each group keeps the metadata-token
                // order of its properties.
                allGroups[displayAttribute.GroupName].PropertyInfoWrappers.Add(propertyInfoWrapper);
            }
            return allGroups.Values.ToList();
        }

        private DisplayAttribute GetDefaultGroupName()
        {
            var typeNameAttribute =
                    _dataType.GetCustomAttributes(typeof(TypeNameAttribute), false).FirstOrDefault() as TypeNameAttribute;

            if (typeNameAttribute != null && !String.IsNullOrWhiteSpace(typeNameAttribute.Name))
            {
                // When a TypeNameAttribute with a non-blank Name is found, its DisplayAttribute is
                // changed in place: GroupName is set to that attribute's Name. This lookup ignores
                // inherited attributes.
                typeNameAttribute.DisplayAttribute.GroupName = typeNameAttribute.DisplayAttribute.Name;

                return typeNameAttribute.DisplayAttribute;
            }

            // Otherwise the group name is the DisplayName of a DisplayNameAttribute, found with
            // inheritance, or failing that the plain type name.
            string name = _dataType.GetAttributeValue((DisplayNameAttribute displayNameAttribute) =>
                                                      displayNameAttribute.DisplayName) ?? _dataType.Name;
            return new DisplayAttribute { GroupName = name };
        }
    }
}
