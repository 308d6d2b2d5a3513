/*
 * Holds two independent helpers. One is a generic utility that reads a property's name from a
 * lambda expression. The other is a serializable exception carrying a message in Whatsup, which
 * ConnectedVectorCollection.Find throws when a point has no vertex.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
  public static class PropertyNameRetriever<TClass> where TClass : class
  {
    public static string GetPropertyName<TProperty>(Expression<Func<TClass, TProperty>> propertyExpression)
    {
      return RetrieveProperty(propertyExpression).Name;
    }

    /// <summary>
    /// A lambda such as x =&gt; x.Count has a MemberExpression body. When a value-type property is
    /// converted to TProperty, the compiler wraps it in a UnaryExpression whose operand is
    /// unwrapped here. The member must be a property, or the final cast throws
    /// InvalidCastException.
    /// </summary>
    private static System.Reflection.PropertyInfo RetrieveProperty<TProperty>(Expression<Func<TClass, TProperty>> propertyExpression)
    {
      var body = propertyExpression.Body;
      MemberExpression memberExpression;
      if (body is UnaryExpression)
      {
        memberExpression = (MemberExpression)((UnaryExpression)body).Operand;
      }
      else if (body is MemberExpression)
      {
        memberExpression = (MemberExpression)body;
      }
      else
      {
        throw new ArgumentException("Expression does not refer to property", "propertyExpression");
      }
      return (System.Reflection.PropertyInfo)memberExpression.Member;
    }
  }

  [Serializable]
  public class GuruMeditationException : ElementsException
  {
    private readonly string _whatsup = "";

    public string Whatsup => _whatsup;

    public GuruMeditationException(string s)
    {
      _whatsup = s;
    }

    /// <summary>
    /// Adds Whatsup to the serialized data after the base fields.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("Whatsup", Whatsup);
    }
  }
}
