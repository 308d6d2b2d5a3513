/*
 * Gives code generators typed CodeDom references to the members of a control type declaration
 * being built, such as its Dispose and InitializeComponent methods, its _components, _dataItem,
 * bindingSource, helpProvider and tableLayoutPanel fields, and its DataItem property. Each getter
 * searches the declaration's Members collection by name every time it is read, and nothing is
 * cached, so a member has to be in that collection before its reference is requested. Add appends
 * to that same collection. This returns one shared this-reference typed as DataItemControlBase, so
 * callers can write lambdas over that base class's members.
 */
using System.CodeDom;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control.Member
{
    public class ControlMembers
    {
        /// <summary>
        /// The declaration is held by reference, not copied, so members the caller adds to it
        /// directly are also found by later lookups.
        /// </summary>
        public ControlMembers(CodeTypeDeclaration controlTypeDeclaration)
        {
            _controlTypeDeclaration = controlTypeDeclaration;
        }

        #region EVERYTHING NEEDED BY DESCENDENTS

        /// <summary>
        /// Representerar <see cref="UserControl.Dispose()"/>
        /// </summary>
        public virtual CodeMethodReferenceExpression Dispose
        {
            // Looks the method up by the name "Dispose" only; the parameter list plays no part in
            // the search.
            get { return _controlTypeDeclaration.Members.FirstMethod("Dispose").ToReference(); }
        }

        /// <summary>
        /// Writers that declare new fields use this, as TextBoxWriterBase does for its text box and
        /// panel fields, so the getters below can find them afterwards.
        /// </summary>
        public virtual void Add(CodeTypeMember newMember)
        {
            _controlTypeDeclaration.Members.Add(newMember);
        }

        /// <summary>
        /// Representerar _components
        /// </summary>
        public virtual CodeFieldReferenceExpression<IContainer> Components
        {
            // The generic reference carries IContainer as its type, so callers can name that
            // type's members in lambdas instead of in strings.
            get { return _controlTypeDeclaration.Members.FirstField<IContainer>("_components").ToReference(); }
        }

        /// <summary>
        /// Representerar _dataItem.
        /// </summary>
        public virtual CodeFieldReferenceExpression DataItemField
        {
            get { return _controlTypeDeclaration.Members.FirstField("_dataItem").ToReference(); }
        }

        /// <summary>
        /// Representerar bindingSource
        /// </summary>
        public virtual CodeFieldReferenceExpression<BindingSource> BindingSource
        {
            // Typed as BindingSource for the same reason, so generated statements can reach its
            // properties through lambdas.
            get { return _controlTypeDeclaration.Members.FirstField<BindingSource>("bindingSource").ToReference(); }
        }

        /// <summary>
        /// Representerar helpProvider
        /// </summary>
        public virtual CodeFieldReferenceExpression<HelpProvider> HelpProvider
        {
            get { return _controlTypeDeclaration.Members.FirstField<HelpProvider>("helpProvider").ToReference(); }
        }

        /// <summary>
        /// Representerar tableLayoutPanel
        /// </summary>
        public virtual CodeFieldReferenceExpression<DoubleBufferedTableLayoutPanel> TableLayoutPanel
        {
            get
            {
                // The typed reference lets writers emit calls on the panel's members, such as
                // adding a value panel to the panel's controls.
                return
                    _controlTypeDeclaration.Members.FirstField<DoubleBufferedTableLayoutPanel>("tableLayoutPanel").ToReference();
            }
        }

        /// <summary>
        /// Representerar DataItem
        /// </summary>
        public virtual CodePropertyReferenceExpression<object> DataItemProperty
        {
            // The property reference is typed as object because the generated DataItem property is
            // looked up as an object-typed member.
            get { return _controlTypeDeclaration.Members.FirstProperty<object>("DataItem").ToReference(); }
        }

        /// <summary>
        /// Representerar InitializeComponent
        /// </summary>
        public virtual CodeMethodReferenceExpression InitializeComponent
        {
            get { return _controlTypeDeclaration.Members.FirstMethod("InitializeComponent").ToReference(); }
        }

        /// <summary>
        /// Representerar CurrentItemChangedEventHandler
        /// </summary>
        public virtual CodeMethodReferenceExpression CurrentItemChangedEventHandler
        {
            get
            {
                // TextBoxWriterBase appends statements here that must run again whenever the
                // current item changes, such as visibility and read-only checks.
                return
                    _controlTypeDeclaration.Members.FirstMethod("CurrentItemChangedEventHandler").ToReference();
            }
        }

        /// <summary>
        /// Representerar <see cref="InitializeAfterDataItemSet"/>
        /// </summary>
        public virtual CodeMethodReferenceExpression InitializeAfterDataItemSet
        {
            get
            {
                return
                    _controlTypeDeclaration.Members.FirstMethod("InitializeAfterDataItemSet").ToReference();
            }
        }

        public virtual CodeThisReferenceExpression<DataItemControlBase> This
        {
            get
            {
                // Returns the same static instance on every call and from every ControlMembers
                // object.
                return ThisReference;
            }
        }
        #endregion

        /// <summary>
        /// Constructed without arguments and tied to no declaration, so one instance can be shared
        /// by every ControlMembers object.
        /// </summary>
        private static readonly CodeThisReferenceExpression<DataItemControlBase> ThisReference =
            new CodeThisReferenceExpression<DataItemControlBase>();

        private readonly CodeTypeDeclaration _controlTypeDeclaration;
    }
}
