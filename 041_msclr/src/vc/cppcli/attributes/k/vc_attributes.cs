/*
 * Declares eleven identical assembly-level attributes, one per namespace, each taking a single
 * string and storing nothing. Because AllowMultiple is true, an assembly may carry several of
 * each. The string survives only in the attribute's metadata, where reflection's custom-attribute
 * data can read it; no property exposes it.
 */
using System;
using System.Runtime.Versioning;

#nullable enable
namespace vc.cppcli.attributes.k
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    /// <summary>
    /// The argument is dropped, so an instance created through reflection holds no value.
    /// </summary>
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.g
{
  /// <summary>
  /// Same shape as the other attributes. Only the namespace differs, which makes each one a
  /// distinct attribute type.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.i
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.c
{
  /// <summary>
  /// Again identical apart from its namespace, so usages must name the right namespace to mean this
  /// type.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.d
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.j
{
  /// <summary>
  /// The constructor ignores its string here too; the value is visible only as raw attribute data.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.m
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.e
{
  /// <summary>
  /// Same one-string, assembly-only, multi-use attribute under another namespace.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.h
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.l
{
  /// <summary>
  /// Same shape as the rest; changing one does not affect the others.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
#nullable enable
namespace vc.cppcli.attributes.f
{
  /// <summary>
  /// The last of the eleven copies, again storing nothing from its argument.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string A_0)
    {
    }
  }
}
