/*
 * Subclasses receive a ControlMembers object and a data Type through settable properties and
 * implement two abstract add steps, all sharing one static this-reference typed to
 * DataItemControlBase.
 */
using System;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control.Member
{
    public abstract class MemberWriterBase
    {
        /// <summary>
        /// Created once when the type initializes, then shared by every subclass and instance.
        /// </summary>
        private static readonly CodeThisReferenceExpression<DataItemControlBase> _thisReference = new CodeThisReferenceExpression<DataItemControlBase>();

        protected static CodeThisReferenceExpression<DataItemControlBase> ThisReference
        {
            get
            {
                return _thisReference;
            }
        }
        
        public ControlMembers Members{get;set;}
        
        public Type DataType{get;set;}
        
        public abstract void AddEmptyMember();
        
        public abstract void AddStatements();
        
    }
}
