/*
 * Provides static helpers for three jobs: copying objects through binary or XML serialization,
 * flattening the sheet, page and element tree of a FormularContainer into dictionaries, and
 * turning enums and WinForms controls into display data. The serialize and deserialize helpers
 * come in matching pairs, and each clone method is one call of each. ConvertControlToElement walks
 * a control tree recursively into FormularElements. The FlatFormularElements methods walk such
 * element trees back into lookup tables keyed by template ID or by name path. The enum helpers get
 * their item text from GetDisplayText, which reads DisplayTextAttribute from the enum field, and
 * no method keeps state between calls.
 */
namespace Dorrezo.Evlerio.Beo.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using Dorrezo.Evlerio.Beo.Forms;

    /// <summary>
    /// The container tools.
    /// </summary>
    public abstract class ContainerTools
    {
        /// <summary>
        /// The serialize object to bytes.
        /// </summary>
        /// <param name="objectToSerialize">
        /// The object to serialize.
        /// </param>
        /// <returns>
        /// The <see cref="byte[]"/>.
        /// </returns>
        public static byte[] SerializeObjectToBytes(object objectToSerialize)
        {
            if (objectToSerialize == null)
            {
                return null;
            }

            // BinaryFormatter writes the whole object graph, so every type reachable from the
            // object must be serializable or Serialize throws.
            var binaryFormatter = new BinaryFormatter();
            using (var memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, objectToSerialize);
                return memoryStream.GetBuffer();
            }
        }

        /// <summary>
        /// The serialize object to string.
        /// </summary>
        /// <param name="objectToSerialize">
        /// The object to serialize.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string SerializeObjectToString(object objectToSerialize)
        {
            // Each byte is decoded as Latin-1, so every byte value maps one-to-one to a
            // character. A null object makes GetString receive null.
            return Encoding.GetEncoding(28591).GetString(SerializeObjectToBytes(objectToSerialize));
        }

        /// <summary>
        /// The serialize object to xml.
        /// </summary>
        /// <param name="objectToSerialize">
        /// The object to serialize.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        /// <exception cref="Exception">
        /// </exception>
        public static string SerializeObjectToXml<T>(T objectToSerialize)
        {
            // Casting to object sends generic callers to the non-generic overload, which
            // serializes by the runtime type rather than by T.
            return SerializeObjectToXml((object)objectToSerialize);
        }

        public static string SerializeObjectToXml(object objectToSerialize)
        {
            // A null object becomes an empty string, which DeserializeObjectFromXml maps back to
            // null.
            if (objectToSerialize == null)
            {
                return string.Empty;
            }

            using (var memoryStream = new MemoryStream())
            {
                try
                {
                    // The serializer is built from the runtime type, so a derived instance is
                    // written with its own members. Any failure, including a type XmlSerializer
                    // cannot handle, is rethrown with a localized message, and the original is
                    // kept as the inner exception.
                    var xmlSerializer = new XmlSerializer(objectToSerialize.GetType());
                    xmlSerializer.Serialize(memoryStream, objectToSerialize);
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format(SR.ContainerTools_XmlSerializationFailedException, e.Message), e);
                }

                // GetBuffer returns the whole backing array, and its unused tail holds zero bytes.
                // After UTF-8 decoding these become the '\0' characters trimmed below.
                var xmlString = Encoding.UTF8.GetString(memoryStream.GetBuffer());

                // Das letzte Zeichen des xmlStrings ist '\0' und wird entfernt
                return xmlString.TrimEnd(new[] { '\0' });
            }
        }

        /// <summary>
        /// The deserialize object from xml.
        /// </summary>
        /// <param name="xmlString">
        /// The xml string.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>.
        /// </returns>
        public static object DeserializeObjectFromXml(string xmlString, Type type)
        {
            // Null or empty text returns null, which matches the empty string produced for a null
            // object on the serialize side.
            if (string.IsNullOrEmpty(xmlString))
            {
                return null;
            }

            using (var memoryStream = new MemoryStream())
            {
                var xmlSerializer = new XmlSerializer(type);
                var bytes = Encoding.UTF8.GetBytes(xmlString);

                memoryStream.Write(bytes, 0, bytes.Length);
                memoryStream.Flush();

                // Write leaves the position at the end of the data, so it is reset to 0 before the
                // serializer reads.
                memoryStream.Position = 0;

                // XmlSerializer throws InvalidOperationException when the text is not valid XML
                // for the given type.
                return xmlSerializer.Deserialize(memoryStream);
            }
        }

        public static T DeserializeObjectFromXml<T>(string xmlString)
        {
            // Null or empty input reaches this cast as null.
            return (T)DeserializeObjectFromXml(xmlString, typeof(T));
        }

        /// <summary>
        /// Reads the integer contents of the first &lt;x&gt;...&lt;/x&gt; and
        /// &lt;y&gt;...&lt;/y&gt; pairs by plain text search instead of an XML parser, and matches
        /// the tags case-insensitively.
        /// </summary>
        public static Point DeserializePointFromXml(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString))
            {
                // Null or empty text gives the origin.
                return new Point(0, 0);
            }

            var startTags = new[] { "<x>", "<y>" };
            var endTags = new[] { "</x>", "</y>" };
            var resultValues = new[] { 0, 0 };

            // Pass i = 0 parses x and pass i = 1 parses y. Each start-tag search begins at the
            // start of the string.
            for (var i = 0; i < 2; i++)
            {
                var startOfSearch = xmlString.IndexOf(startTags[i], 0, StringComparison.InvariantCultureIgnoreCase);
                // The end tag is searched from the start tag onward. A missing start tag carries
                // -1 through, so the value falls back to empty.
                var endOfSearch = startOfSearch >= 0
                                      ? xmlString.IndexOf(endTags[i], startOfSearch, StringComparison.InvariantCultureIgnoreCase)
                                      : startOfSearch;
                // The offset 3 is the length of "<x>" and "<y>". Example: in "<x>-12</x><y>7</y>",
                // x has start 0 and end 6, giving Substring(3, 3) = "-12", and y has start 10 and
                // end 14, giving Substring(13, 1) = "7". A missing or earlier end tag yields an
                // empty value and so 0.
                var valueToConvert = endOfSearch > startOfSearch ? xmlString.Substring(startOfSearch + 3, endOfSearch - startOfSearch - 3) : string.Empty;

                var chars = valueToConvert.ToCharArray();

                // The sign comes only from a leading '-' after trimming. The minus character
                // itself is dropped later along with every other non-digit.
                var isNegative = valueToConvert.Trim().StartsWith("-", StringComparison.Ordinal);

                var length = chars.Length;

                // Each non-digit character is overwritten with '\0' and subtracted from length,
                // which leaves length equal to the digit count.
                for (var j = 0; j < chars.Length; j++)
                {
                    if ((chars[j] >= '0') && (chars[j] <= '9'))
                    {
                        continue;
                    }

                    chars[j] = '\0';
                    length--;
                }

                var resultChars = new char[length];
                // Digits are copied into resultChars from the back, so the array ends up reversed
                // with the least significant digit at index 0. For "-12" this loop writes '1' at
                // index 1 and '2' at index 0.
                for (var j = 0; j < chars.Length; j++)
                {
                    if (chars[j] == '\0')
                    {
                        continue;
                    }

                    length--;
                    resultChars[length] = chars[j];
                }

                var result = 0;
                for (var j = 0; j < resultChars.Length; j++)
                {
                    // Each reversed digit is weighted by 10^j. For "-12" that gives 2*1 + 1*10 =
                    // 12, which isNegative turns into -12; an empty value leaves result at 0.
                    result += (int)Math.Pow(10, j) * (resultChars[j] - 0x30);
                }

                resultValues[i] = isNegative ? -result : result;
            }

            return new Point(resultValues[0], resultValues[1]);
        }

        /// <summary>
        /// Round-trips through XmlSerializer, so only what that serializer writes is copied. A null
        /// object becomes an empty string and comes back as null.
        /// </summary>
        public static T CloneObjectXml<T>(object objectToClone)
        {
            string xmlRepresentation = SerializeObjectToXml(objectToClone);
            return DeserializeObjectFromXml<T>(xmlRepresentation);
        }

        public static T CloneObjectBin<T>(object objectToClone)
        {
            // Unlike the XML clone, null is rejected before serializing.
            if (objectToClone == null)
            {
                throw new ArgumentNullException("objectToClone");
            }

            // Deserializing builds new instances for the whole serialized graph, so the clone
            // shares no objects with the source.
            byte[] bytesFromObject = SerializeObjectToBytes(objectToClone);

            return (T)DeserializeObjectFromBytes(bytesFromObject);
        }

        /// <summary>
        /// The deserialize object from bytes.
        /// </summary>
        /// <param name="bytesToDeserialize">
        /// The bytes to deserialize.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>.
        /// </returns>
        public static object DeserializeObjectFromBytes(byte[] bytesToDeserialize)
        {
            // Null or zero-length input returns null instead of reaching the formatter.
            if (bytesToDeserialize == null || bytesToDeserialize.Length == 0)
            {
                return null;
            }

            using (var memoryStream = new MemoryStream())
            {
                var binaryFormatter = new BinaryFormatter();

                memoryStream.Write(bytesToDeserialize, 0, bytesToDeserialize.Length);
                memoryStream.Flush();

                // Rewinding is needed because Write leaves the position after the last byte.
                memoryStream.Position = 0;

                return binaryFormatter.Deserialize(memoryStream);
            }
        }

        /// <summary>
        /// Pages come out in sheet order, front page before back page, and null sides are skipped.
        /// formularData and its FormularSheets must not be null.
        /// </summary>
        public static List<FormularPage> GetFormularPages(FormularContainer formularData)
        {
            var resultList = new List<FormularPage>();

            foreach (var sheet in formularData.FormularSheets)
            {
                if (sheet.FrontPage != null)
                {
                    resultList.Add(sheet.FrontPage);
                }

                if (sheet.BackPage != null)
                {
                    resultList.Add(sheet.BackPage);
                }
            }

            return resultList;
        }

        /// <summary>
        /// The convert control to element.
        /// </summary>
        /// <param name="control">
        /// The control.
        /// </param>
        /// <returns>
        /// The <see cref="FormularElement"/>.
        /// </returns>
        public static FormularElement ConvertControlToElement(Control control)
        {
            // Controls without a name and buttons return null, and the child loop below skips null
            // results. Such controls are therefore left out of the element tree together with
            // everything nested in them.
            if (string.IsNullOrEmpty(control.Name))
            {
                return null;
            }

            if (control is Button)
            {
                return null;
            }

            // main mapping
            var formularElement = new FormularElement { ClassName = control.GetType().FullName, Location = control.Location, Name = control.Name, Size = control.Size, Text = control.Text };

            // mapping child controls
            foreach (Control innerControl in control.Controls)
            {
                // The recursion mirrors the control hierarchy: each kept child becomes a child
                // element, in the order of the Controls collection.
                var childElement = ConvertControlToElement(innerControl);

                if (childElement == null)
                {
                    continue;
                }

                formularElement.ChildElements.Add(childElement);
            }

            // mapping print settings
            var printSettings = new FormularElementPrintSettings();

            // location
            printSettings.PrintLocation = control.Location;

            // FontFamily
            printSettings.FontName = control.Font.Name;

            // FontSize
            printSettings.FontSize = control.Font.Size;

            // FontStyle
            printSettings.FontStyle = "Regular";

            // PrintText
            printSettings.PrintElementText = true;

            // print Area
            printSettings.PrintArea = control.Size;

            // Alignment
            if (control.GetType().GetProperty("TextAlign") == null)
            {
                // Controls without a TextAlign property print left-aligned.
                printSettings.Alignment = StringAlignment.Near;
            }
            else
            {
                // TextAlign is read through reflection and cast to ContentAlignment. Only its
                // horizontal part matters, so each group of three vertical positions maps to one
                // StringAlignment; for example, BottomRight gives Far.
                switch ((ContentAlignment)control.GetType().GetProperty("TextAlign").GetValue(control, new object[0]))
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        printSettings.Alignment = StringAlignment.Near;
                        break;

                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        printSettings.Alignment = StringAlignment.Center;
                        break;

                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        printSettings.Alignment = StringAlignment.Far;
                        break;
                }
            }

            formularElement.PrintSettings = printSettings;

            // Simple is the default. A runtime type name ending in ".DiagnosisSelection" or
            // ".MedicamentSelection" switches the element to Diagnosis or Medicament.
            formularElement.Type = FormularElementType.Simple;

            if (control.GetType().FullName.EndsWith(".DiagnosisSelection"))
            {
                formularElement.Type = FormularElementType.Diagnosis;
            }

            if (control.GetType().FullName.EndsWith(".MedicamentSelection"))
            {
                formularElement.Type = FormularElementType.Medicament;
            }

            return formularElement;
        }

        /// <summary>
        /// The flat formular elements.
        /// </summary>
        /// <param name="elements">
        /// The elements.
        /// </param>
        /// <returns>
        /// The <see cref="Dictionary"/>.
        /// </returns>
        public static Dictionary<long, FormularElement> FlatFormularElements(ICollection<FormularElement> elements)
        {
            var dictionary = new Dictionary<long, FormularElement>();

            // This is a pre-order walk keyed by FormularTemplateElementID: a parent is added
            // before its children, and the first element with an ID wins. A duplicate ID skips
            // that element and its whole subtree. Example: for [A(id 1, child B id 2), C(id 1,
            // child D id 3)] the result is {1: A, 2: B}, and D is never visited.
            foreach (var element in elements)
            {
                if (dictionary.ContainsKey(element.FormularTemplateElementID))
                {
                    continue;
                }

                dictionary.Add(element.FormularTemplateElementID, element);

                // Child IDs already present are ignored, so nested duplicates also keep the first
                // occurrence.
                var innerDictionary = FlatFormularElements(element.ChildElements);
                foreach (var pair in innerDictionary)
                {
                    if (dictionary.ContainsKey(pair.Key))
                    {
                        continue;
                    }

                    dictionary.Add(pair.Key, pair.Value);
                }
            }

            return dictionary;
        }

        /// <summary>
        /// The flat formular elements.
        /// </summary>
        /// <param name="formularInstanceData">
        /// The formular Instance Data.
        /// </param>
        /// <returns>
        /// The <see cref="Dictionary{Int64,FormularElement}"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// </exception>
        public static Dictionary<long, FormularElement> FlatFormularElements(FormularContainer formularInstanceData)
        {
            // A null container throws, but a container with null FormularSheets only writes a
            // trace and returns null, so callers must handle a null result.
            if (formularInstanceData == null)
            {
                throw new ArgumentNullException("formularInstanceData");
            }

            if (formularInstanceData.FormularSheets == null)
            {
                Trace.WriteLine("Flatting formulars without sheets not possible");
                return null;
            }

            var dictionary = new Dictionary<long, FormularElement>();

            foreach (var sheet in formularInstanceData.FormularSheets)
            {
                // The front page is added before the back page. When an ID is shared, the
                // front-page element is kept, and earlier sheets win over later ones.
                var pageList = new List<FormularPage>(2);

                if (sheet.FrontPage != null)
                {
                    pageList.Add(sheet.FrontPage);
                }

                if (sheet.BackPage != null)
                {
                    pageList.Add(sheet.BackPage);
                }

                foreach (var page in pageList)
                {
                    // Each page is flattened on its own and merged first-wins, so duplicate IDs
                    // within a page or across pages never overwrite an entry.
                    var innerDictionary = FlatFormularElements(page.Elements);
                    foreach (var pair in innerDictionary)
                    {
                        if (dictionary.ContainsKey(pair.Key))
                        {
                            continue;
                        }

                        dictionary.Add(pair.Key, pair.Value);
                    }
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Follows the same sheet and page walk as FlatFormularElements, but the keys are name
        /// paths built by the private overload. A null container throws, and null FormularSheets
        /// returns null after a trace.
        /// </summary>
        public static Dictionary<string, FormularElement> FlatFormularElementsByName(FormularContainer formularInstanceData)
        {
            if (formularInstanceData == null)
            {
                throw new ArgumentNullException("formularInstanceData");
            }

            if (formularInstanceData.FormularSheets == null)
            {
                Trace.WriteLine("Flatting formulars without sheets not possible");
                return null;
            }

            var dictionary = new Dictionary<string, FormularElement>();

            foreach (var sheet in formularInstanceData.FormularSheets)
            {
                var pageList = new List<FormularPage>(2);

                if (sheet.FrontPage != null)
                {
                    pageList.Add(sheet.FrontPage);
                }

                if (sheet.BackPage != null)
                {
                    pageList.Add(sheet.BackPage);
                }

                foreach (var page in pageList)
                {
                    // A null parent path makes every top-level key start with '#'.
                    var innerDictionary = FlatFormularElementsByName(page.Elements, null);
                    foreach (var pair in innerDictionary)
                    {
                        if (dictionary.ContainsKey(pair.Key))
                        {
                            continue;
                        }

                        dictionary.Add(pair.Key, pair.Value);
                    }
                }
            }

            return dictionary;
        }

        /// <summary>
        /// The flat formular elements by name.
        /// </summary>
        /// <param name="elements">
        /// The elements.
        /// </param>
        /// <param name="parentsElementNames">
        /// The parents element names.
        /// </param>
        /// <returns>
        /// The <see cref="Dictionary"/>.
        /// </returns>
        private static Dictionary<string, FormularElement> FlatFormularElementsByName(ICollection<FormularElement> elements, string parentsElementNames)
        {
            var dictionary = new Dictionary<string, FormularElement>();

            foreach (var element in elements)
            {
                // The key is the parent's key, then '#', then the element name: a top-level
                // "Header" becomes "#Header" and its child "Date" becomes "#Header#Date".
                // Same-named elements under different parents stay distinct. A repeated path keeps
                // only the first element and skips the later one's children.
                var key = string.Format("{0}#{1}", parentsElementNames ?? string.Empty, element.Name);

                if (dictionary.ContainsKey(key))
                {
                    continue;
                }

                dictionary.Add(key, element);

                // The child paths are built from this element's key, so each recursion level
                // extends the prefix by one segment.
                var innerDictionary = FlatFormularElementsByName(element.ChildElements, key);
                foreach (var pair in innerDictionary)
                {
                    if (dictionary.ContainsKey(pair.Key))
                    {
                        continue;
                    }

                    dictionary.Add(pair.Key, pair.Value);
                }
            }

            return dictionary;
        }

        /// <summary>
        /// The get display text.
        /// </summary>
        /// <param name="objectToDisplay">
        /// The object to display.
        /// </param>
        /// <param name="resourceManager">
        /// The resource manager.
        /// </param>
        /// <param name="cultureInfo">
        /// The culture info.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetDisplayText(object objectToDisplay, ResourceManager resourceManager, System.Globalization.CultureInfo cultureInfo)
        {
            // objectToDisplay is expected to be an enum value. Its ToString() names the field
            // whose DisplayTextAttribute is read, and only the first such attribute is used.
            var displayTextAttributes =
                objectToDisplay.GetType().GetField(objectToDisplay.ToString()).GetCustomAttributes(typeof(DisplayTextAttribute), false);

            // Without the attribute, the plain enum name is shown.
            if (displayTextAttributes.Length < 1)
            {
                return objectToDisplay.ToString();
            }

            // A non-localized attribute returns its text as is. Otherwise the text serves as a
            // resource key, looked up in the given culture.
            if (!((DisplayTextAttribute)displayTextAttributes[0]).Localize)
            {
                return ((DisplayTextAttribute)displayTextAttributes[0]).DisplayText;
            }

            return resourceManager.GetString(((DisplayTextAttribute)displayTextAttributes[0]).DisplayText, cultureInfo);
        }

        public static string GetDisplayText(object objectToDisplay, ResourceManager resourceManager)
        {
            // Uses the current thread's UI culture for the resource lookup.
            return GetDisplayText(objectToDisplay, resourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture);
        }

        public static string GetDisplayText(object objectToDisplay)
        {
            // Passes no resource manager, so it fits enums whose attributes are not localized.
            return GetDisplayText(objectToDisplay, null, null);
        }

        /// <summary>
        /// The fill combo box enum.
        /// </summary>
        /// <param name="comboBoxToFill">
        /// The combo box to fill.
        /// </param>
        /// <param name="enumType">
        /// The enum type.
        /// </param>
        /// <param name="resourceManager">
        /// The resource manager.
        /// </param>
        /// <param name="cultureInfo">
        /// The culture info.
        /// </param>
        /// <exception cref="ArgumentException">
        /// </exception>
        public static void FillComboBoxEnum(ComboBox comboBoxToFill, Type enumType, ResourceManager resourceManager, System.Globalization.CultureInfo cultureInfo)
        {
            // Non-enum types throw with a localized message before the combo box is touched.
            if (!enumType.IsEnum)
            {
                throw new ArgumentException(SR.FormularTools_TypeIsNoEnumException);
            }

            var items = new List<ComboBoxItem>(Enum.GetValues(enumType).Length);

            foreach (var value in Enum.GetValues(enumType))
            {
                // Items follow the order Enum.GetValues returns. Each one shows the display text
                // and carries the enum value.
                var text = GetDisplayText(value, resourceManager, cultureInfo);
                var newComboBoxItem = new ComboBoxItem(text, value);
                items.Add(newComboBoxItem);
            }

            // DisplayMember and ValueMember name the item's Text and Tag members, so the list
            // shows Text and reports Tag as the selected value.
            comboBoxToFill.DataSource = items;
            comboBoxToFill.DisplayMember = "Text";
            comboBoxToFill.ValueMember = "Tag";
        }

        /// <summary>
        /// Works like the overload above but passes no resources, so texts come straight from the
        /// attributes or the enum names.
        /// </summary>
        public static void FillComboBoxEnum(ComboBox comboBoxToFill, Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new ArgumentException(SR.FormularTools_TypeIsNoEnumException);
            }

            var items = new List<ComboBoxItem>(Enum.GetValues(enumType).Length);

            foreach (var value in Enum.GetValues(enumType))
            {
                var text = GetDisplayText(value, null, null);
                var newComboBoxItem = new ComboBoxItem(text, value);
                items.Add(newComboBoxItem);
            }

            comboBoxToFill.DataSource = items;
            comboBoxToFill.DisplayMember = "Text";
            comboBoxToFill.ValueMember = "Tag";
        }

        public static void FillComboBoxEnum(ComboBox comboBoxToFill, Type enumType, bool all, int[] filter, int valueForAll = 0)
        {
            if (!enumType.IsEnum)
            {
                throw new ArgumentException(SR.FormularTools_TypeIsNoEnumException);
            }

            // Values listed in filter are left out. filter must not be null, and the enum's
            // underlying type must be int, because each value is unboxed with (int).
            var filterList = new List<int>(filter);

            var values = Enum.GetValues(enumType);
            var items = new List<ComboBoxItem>(values.Length);
            var uniltems = new List<object>(values.Length);

            foreach (var value in values)
            {
                if (!filterList.Contains((int)value))
                    uniltems.Add(value);
            }

            // The optional "Alle" entry goes first and carries valueForAll as a plain int rather
            // than an enum value. Example: for an enum {A = 0, B = 1, C = 2}, filter {1} and all
            // set to true, the items are "Alle" (0), A and C.
            if (all)
                items.Add(new ComboBoxItem("Alle", valueForAll));

            foreach (var value in uniltems)
            {
                var text = GetDisplayText(value, null, null);
                var newComboBoxItem = new ComboBoxItem(text, value);
                items.Add(newComboBoxItem);
            }

            comboBoxToFill.DataSource = items;
            comboBoxToFill.DisplayMember = "Text";
            comboBoxToFill.ValueMember = "Tag";
        }

        public static void FillComboBoxEnum(ComboBox comboBoxToFill, ICollection values)
        {
            // Both arguments must be non-null.
            if (comboBoxToFill == null)
            {
                throw new ArgumentNullException("comboBoxToFill");
            }

            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            var items = new List<ComboBoxItem>(values.Count);

            foreach (var value in values)
            {
                // Entries that are not enum values are only traced and left out, so the list can
                // hold fewer items than values.Count.
                if (!value.GetType().IsEnum)
                {
                    Trace.WriteLine(SR.FormularTools_TypeIsNoEnumException);
                }
                else
                {
                    var text = GetDisplayText(value, null, null);
                    var newComboBoxItem = new ComboBoxItem(text, value);
                    items.Add(newComboBoxItem);
                }
            }

            comboBoxToFill.DataSource = items;
            comboBoxToFill.DisplayMember = "Text";
            comboBoxToFill.ValueMember = "Tag";
        }

        public static void ClonePropertyValues<T>(T source, T destination, List<string> propertiesToIgnore)
        {
            // Properties come from the static type T, not from the runtime type, so members
            // declared only on a derived class are not copied.
            var propertyInfos = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var info in propertyInfos)
            {
                // Ignored names and properties without a public setter are skipped, and
                // propertiesToIgnore may be null.
                if ((propertiesToIgnore != null && propertiesToIgnore.Contains(info.Name)) ||
                    (info.GetSetMethod() == null))
                {
                    continue;
                }

                // Values are assigned as they are, so reference-typed properties end up shared
                // between source and destination.
                info.SetValue(destination, info.GetValue(source, new object[0]), new object[0]);
            }
        }

        public static object GetEnumFromDisplayText<T>(string displayText, ResourceManager resourceManager, System.Globalization.CultureInfo cultureInfo)
        {
            // The checks run in order: T must be an enum, displayText must be non-null and then
            // non-empty, and resourceManager and cultureInfo must both be null.
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentOutOfRangeException("T is no enum");
            }

            if (displayText == null)
            {
                throw new ArgumentNullException("displayText");
            }

            if (string.IsNullOrEmpty(displayText))
            {
                throw new ArgumentOutOfRangeException("displayText");
            }

            // Only non-localized lookup is supported, which matches the null arguments passed to
            // GetDisplayText below.
            if (resourceManager != null || cultureInfo != null)
            {
                throw new NotSupportedException("resourceManager and cultureInfo must be null.");
            }

            foreach (Enum value in Enum.GetValues(typeof(T)))
            {
                // The comparison is case-insensitive under the invariant culture. The first match
                // in Enum.GetValues order is returned boxed as object.
                if (string.Compare(GetDisplayText(value, null, null), displayText, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    return (T)(object)value;
                }
            }

            // No match returns null instead of throwing.
            return null;
        }
    }
}
