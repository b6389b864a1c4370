namespace Dorrezo.Evlerio.DataExchange.Xdt
{
  using System;
  using System.Collections.Generic;
  using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
  using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;


  /// <summary>
  /// This static class sorts packages and fields in an internal order based on their type. It sorts ajacent packages into
  /// the right order for export and within packages fields are sorted into the order required by XDT or BDT.
  /// </summary>
  internal static class XdtPackageSorter
  {

    /// <summary>
    /// Returns a list of indexes in the rights sort order for adt, bdt, gdt and xml 
    /// </summary>
    /// <param name="dataTypes">All packages dictionarys</param>
    /// <param name="destType">Either ADT, BDT, GDT or XML</param>
    /// <returns>An ordered collection of indexes</returns>
    internal static ICollection<int> SortedI(IDictionary<int, PackageDataType> dataTypes, OutputType destType)
    {
      // Gdt and Xml keep the dictionary's own key order. Adt and Bdt regroup the keys by the type
      // order of their enumerators.
      switch (destType)
      {
        case OutputType.Adt:
          return SortDataAdt(dataTypes);

        case OutputType.Bdt:
          return SortDataBdt(dataTypes);

        case OutputType.Gdt:
        case OutputType.Xml:
          return dataTypes.Keys;

        default:
          throw new ArgumentException(ExceptionMessages.ArgumentNotSupported + Environment.NewLine + destType);
      }
    }

    /// <summary>
    /// Sorts a given dataset to adt format
    /// </summary>
    /// <param name="dataTypes">the dataset</param>
    /// <returns>A list of indexes in the right sort order</returns>
    private static ICollection<int> SortDataAdt(IDictionary<int, PackageDataType> dataTypes)
    {
      IEnumerator<PackageDataType> packagesSorted = PackageDataTypeInfo.GetAdtTypeEnumerator();
      LinkedList<int> resultPackages = new LinkedList<int>();
      SortPackages(dataTypes, packagesSorted, resultPackages);
      return resultPackages;
    }

    /// <summary>
    /// Sorts a given dataset to bdt format.
    /// </summary>
    /// <param name="dataTypes">the dataset</param>
    /// <returns>The indexes of the dataset</returns>
    private static ICollection<int> SortDataBdt(IDictionary<int, PackageDataType> dataTypes)
    {
      IEnumerator<PackageDataType> typesSorted = PackageDataTypeInfo.GetBdtTypeEnumerator();
      LinkedList<int> sortedIds = new LinkedList<int>();
      SortPackages(dataTypes, typesSorted, sortedIds);
      return dataTypes.Keys;
    }

    /// <summary>
    /// Sorts Packages so that two packages of the same type are ajacent
    /// </summary>
    /// <param name="dataTypes">dataset</param>
    /// <param name="typesSorted">Sort order</param>
    /// <param name="sortedIds">output list of ids</param>
    private static void SortPackages(IDictionary<int, PackageDataType> dataTypes, IEnumerator<PackageDataType> typesSorted, LinkedList<int> sortedIds)
    {
      // For each type in enumerator order, every package of that type is appended, so packages of
      // one type end up adjacent. A package whose type never comes up in the enumerator is not
      // added. A type listed twice would add its ids twice.
      while (typesSorted.MoveNext())
      {
        foreach (KeyValuePair<int, PackageDataType> x in dataTypes)
        {
          if (x.Value == typesSorted.Current)
          {
            sortedIds.AddLast(x.Key);  
          }
        }
      }
    }

    /// <summary>
    /// Sorts a package so that the subpackages are output in BDT order
    /// </summary>
    /// <param name="packageToWrite">Package</param>
    internal static void SortBdtPackageFields(PackageData packageToWrite)
    {
      IEnumerator<FieldKey> fieldsSorted = FieldKeyInfo.GetBdtEnumerator(packageToWrite.Type);
      SortBdtSubPackageFields(packageToWrite.SubPackages, fieldsSorted);
    }

    /// <summary>
    /// Sorts a package so that the subpackages are output in ADT order
    /// </summary>
    /// <param name="packageToWrite">Package</param>
    internal static void SortAdtPackageFields(PackageData packageToWrite)
    {
      IEnumerator<FieldKey> fieldsSorted = FieldKeyInfo.GetAdtEnumerator(packageToWrite.Type);
      SortAdtSubPackageFields(packageToWrite.SubPackages, fieldsSorted);
    }

    /// <summary>
    /// Sorts a package so that the subpackages are output in BDT order.
    /// Custom fields are inserted, grouped by name, where the generic custom field appears in the sort order.
    /// </summary>
    /// <param name="subPackages">Package</param>
    /// <param name="typesSorted">Sortlist of fields</param>
    private static void SortBdtSubPackageFields(LinkedList<SubPackageData> subPackages, IEnumerator<FieldKey> typesSorted)
    {
      // Custom fields are taken out first so that the loop below only moves standard fields. They
      // are put back as one block when GenericCustom comes up in the order.
      ICollection<SubPackageData> customFieldList = ExtractCustomFields(subPackages);
      // Everything up to and including this node is already sorted. Everything after it is still
      // unsorted.
      LinkedListNode<SubPackageData> lastCustomNode = null;

      while (typesSorted.MoveNext())
      {
        if (typesSorted.Current == FieldKey.GenericCustom)
        {
          foreach (SubPackageData customPackage in customFieldList)
          {
            if (lastCustomNode == null)
            {
              lastCustomNode = subPackages.AddFirst(customPackage);
            }
            else
            {
              lastCustomNode = subPackages.AddAfter(lastCustomNode, customPackage);
            }
          }
        }
        else
        {
          // The search starts after the sorted part so that nodes already placed are not matched
          // again.
          LinkedListNode<SubPackageData> currentNode = lastCustomNode ?? subPackages.First;

          while (currentNode != null)
          {
            if (currentNode.Value.Field == typesSorted.Current)
            {
              // The matching node is moved to the end of the sorted part. Matches are taken in
              // list order, so equal fields keep their relative order.
              subPackages.Remove(currentNode);

              if (lastCustomNode == null)
              {
                lastCustomNode = subPackages.AddFirst(currentNode.Value);
              }
              else
              {
                lastCustomNode = subPackages.AddAfter(lastCustomNode, currentNode.Value);
              }

              // The children are sorted recursively with the enumerator for this field's own type.
              SortBdtSubPackageFields(lastCustomNode.Value.SubPackages, FieldKeyInfo.GetBdtEnumerator(lastCustomNode.Value.Field));
              // Scanning resumes at the start of the unsorted part. Nodes before the moved one
              // were already checked and did not match, so scanning them again changes nothing.
              // Fields missing from the order stay after the sorted part in their original order.
              currentNode = lastCustomNode.Next;
            }
            else
            {
              currentNode = currentNode.Next;
            }
          }
        }
      }
    }

    /// <summary>
    /// Sorts a package so that the subpackages are output in ADT order
    /// </summary>
    /// <param name="subPackages">Package</param>
    /// <param name="typesSorted">Sortlist of fields</param>
    private static void SortAdtSubPackageFields(LinkedList<SubPackageData> subPackages, IEnumerator<FieldKey> typesSorted)
    {
      // The same prefix scheme as the BDT sort, without custom-field handling.
      LinkedListNode<SubPackageData> lastSortedNode = null;

      while (typesSorted.MoveNext())
      {
        LinkedListNode<SubPackageData> currentNode = lastSortedNode ?? subPackages.First;

        while (currentNode != null)
        {
          if (currentNode.Value.Field == typesSorted.Current)
          {
            subPackages.Remove(currentNode);

            if (lastSortedNode == null)
            {
              lastSortedNode = subPackages.AddFirst(currentNode.Value);
            }
            else
            {
              lastSortedNode = subPackages.AddAfter(lastSortedNode, currentNode.Value);
            }

            SortAdtSubPackageFields(lastSortedNode.Value.SubPackages, FieldKeyInfo.GetAdtEnumerator(lastSortedNode.Value.Field));
            currentNode = lastSortedNode.Next;
          }
          else
          {
            currentNode = currentNode.Next;
          }
        }
      }
    }

    /// <summary>
    /// Extracts custom packages from package for sorting.
    /// </summary>
    /// <param name="subPackages">Package</param>
    /// <returns>List of extracted packages, grouped by custom field name</returns>
    private static ICollection<SubPackageData> ExtractCustomFields(LinkedList<SubPackageData> subPackages)
    {
      IDictionary<string, ICollection<SubPackageData>> sortDict = new Dictionary<string, ICollection<SubPackageData>>();

      LinkedListNode<SubPackageData> currentNode = subPackages.First;
      LinkedListNode<SubPackageData> nextNode;

      while (currentNode != null)
      {
        // The next node is taken before Remove, because a removed node no longer links to its
        // neighbour.
        nextNode = currentNode.Next;

        if (currentNode.Value.Field == FieldKey.GenericCustom)
        {
          subPackages.Remove(currentNode);

          // Custom fields are grouped by name. Within a group the original order is kept. A null
          // name would fail as a dictionary key.
          if (!sortDict.ContainsKey(currentNode.Value.CustomFieldName))
          {
            sortDict.Add(currentNode.Value.CustomFieldName, new LinkedList<SubPackageData>());
          }

          sortDict[currentNode.Value.CustomFieldName].Add(currentNode.Value);
        }

        currentNode = nextNode;
      }

      List<SubPackageData> sortedList = new List<SubPackageData>();

      // Groups follow the Dictionary's enumeration order.
      foreach (ICollection<SubPackageData> group in sortDict.Values)
      {
        sortedList.AddRange(group);
      }

      return sortedList;
    }
  }
}
