/*
 * Gathers general extension methods: null and type checks, casts and tolerant conversion,
 * reflection lookup of methods, single-step probing of enumerators and XPath iterators, fluent
 * building of XmlDocument nodes, and element-wise comparison of arrays through their string forms.
 * The XML helpers return a node, so calls chain, as in node.AppendNode("a").WithAttribute("k",
 * "v"). Each method stands alone and keeps no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;

namespace Dorrezo.Fxr.Common.Extensions
{
  public static class ObjectExtensions
  {
    public static bool IsNotNull(this object item)
    {
      return item != null;
    }

    public static bool IsNull(this object item)
    {
      return item == null;
    }

    public static bool IsOfType<T>(this object item)
    {
      return item is T;
    }

    public static Type DownCastTo<Type>(this object item)
    {
      return (Type) item;
    }

    public static Type ConvertTo<Type>(this object value)
    {
      try
      {
        // Null yields default(Type) directly; otherwise Convert.ChangeType is tried first, e.g.
        // the string "42" to int gives 42.
        return (value != null ? (Type) Convert.ChangeType(value, typeof (Type)) : default (Type));
      }
      catch (Exception)
      {
        // When ChangeType throws, a plain cast is tried, and if that fails too default(Type) is
        // returned, so the method does not throw; "abc" to int gives 0.
        try
        {
          return (Type) value;
        }
        catch (Exception)
        {
          return default (Type);
        }
      }
    }

    /// <summary>
    /// Returns an enumerator over a one-item list, positioned before the item, so the first
    /// MoveNext yields it.
    /// </summary>
    public static IEnumerator<T> MakeEnumerable<T>(this T item)
    {
      return (IEnumerator<T>) new List<T>
      {
        item
      }.GetEnumerator();
    }

    /// <summary>
    /// Returns the a <see cref="MethodInfo"/> for the specified method.
    /// By default a method with an empty parameters list will be returned.
    /// If <paramref name="parameterTypes"/> is give that method will be returned.
    /// </summary>
    /// <param name="obj">Object from which the method is called.</param>
    /// <param name="methodName">Name of the method that should be called.</param>
    /// <param name="parameterTypes">List of <see cref="Type"/>s that represent the signature of the method.</param>
    /// <returns>A <see cref="MethodInfo"/> object.</returns>
    public static MethodInfo GetMethod(this object obj, string methodName, params Type[] parameterTypes)
    {
      // An empty parameterTypes array looks the method up by name alone; any given types select
      // that overload.
      return parameterTypes.Count<Type>() <= 0 ? obj.GetType().GetMethod(methodName) : obj.GetType().GetMethod(methodName, parameterTypes);
    }

    /// <summary>
    /// Calls MoveNext at most once, so a true result leaves the enumerator on its first item, which
    /// the caller's next MoveNext passes over.
    /// </summary>
    public static bool YieldsResult(this IEnumerator enumerator)
    {
      bool hasItem = false;
      while (enumerator.MoveNext())
      {
        hasItem = true;
        break;
      }
      return hasItem;
    }

    /// <summary>
    /// Same single-step probe for an XPath iterator; on true the iterator already stands on its
    /// first node.
    /// </summary>
    public static bool YieldsResult(this XPathNodeIterator enumerator)
    {
      bool hasNode = false;
      while (enumerator.MoveNext())
      {
        hasNode = true;
        break;
      }
      return hasNode;
    }

    /// <summary>
    /// Converts every node of the iterator with the given converter.
    /// </summary>
    public static IEnumerable<To> ConvertAll<To>(this XPathNodeIterator iterator, Converter<XPathNavigator, To> converter)
    {
      // Results are collected eagerly into a list, so the converter runs once per node during this
      // call.
      List<To> to = new List<To>();
      foreach (XPathNavigator node in iterator)
      {
        to.Add(converter(node));
      }
      return to;
    }

    public static XmlDocument LoadFromString(this XmlDocument document, string xml)
    {
      document.LoadXml(xml);
      return document;
    }

    public static XmlNode AppendNode(this XmlNode node, string name)
    {
      // The element is created by the node's owner document and appended as the last child; the
      // new element is returned, not node.
      XmlElement element = node.OwnerDocument.CreateElement(name);
      node.AppendChild(element);
      return element;
    }

    public static XmlNode WithAttribute(this XmlNode node, string attibuteName, string attributeValue)
    {
      // Appends the attribute and returns the same node for chaining.
      XmlAttribute xmlAttribute = node.OwnerDocument.CreateAttribute(attibuteName);
      xmlAttribute.Value = attributeValue;
      node.Attributes.Append(xmlAttribute);
      return node;
    }

    public static XmlNode WithInnerText(this XmlNode node, string text)
    {
      node.InnerText = text;
      return node;
    }

    /// <summary>
    /// Arrays of different lengths are unequal; otherwise items compare by ToString with the
    /// default string Equals, and a pair where either side is null is skipped, so {null} equals
    /// {"x"}.
    /// </summary>
    public static bool ItemsEquals(this object[] leftHand, object[] rightHand)
    {
      if (leftHand.Length != rightHand.Length)
        return false;
      for (int i = 0; i < leftHand.Length; i++)
      {
        if (leftHand[i] != null && rightHand[i] != null &&
            !leftHand[i].ToString().Equals(rightHand[i].ToString()))
          return false;
      }
      return true;
    }
    
     public static bool ItemsEquals(this Array leftHand, Array rightHand)
    {
      if(leftHand.Length != rightHand.Length) 
        return false;
      for (int i = 0; i < leftHand.Length; i++)
      {
        object leftValue = leftHand.GetValue(i);
        object rightValue = rightHand.GetValue(i);
        // Works like the object[] overload on any Array, comparing strings ordinally; e.g. int[]
        // {1, 2} equals string[] {"1", "2"}.
        if (leftValue != null && rightValue != null &&
            !leftValue.ToString().EqualsOrdinal(rightValue.ToString()))
          return false;
      }
      return true;
    }
  }
}
