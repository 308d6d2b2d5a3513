/*
 * Builds an event subscription target-first, as in target.AttachWithEvent(name, listener), instead
 * of calling the CodeAttachEventStatement constructor.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeAttachEventStatementExtension {
		public static CodeAttachEventStatement AttachWithEvent(this CodeExpression targetObject, string eventName, CodeExpression listener) {
			return new CodeAttachEventStatement(targetObject, eventName, listener);
		}
	}
}
