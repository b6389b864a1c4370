/*
 * Turns the flat sequence of field/value pairs from an XdtReader into mapped records. Lines of a
 * concatenating field are merged into one pair joined by newlines, and empty values and ignored
 * fields are dropped. A custom-field marker renames the field that follows it instead of being
 * emitted. Next drives AddPair, which fills a small linked-list buffer, and hands out the head
 * once it can no longer grow; AddPair reads the mapping definition and may add new entries to it.
 * Finish, or every Next after end of input, closes the reader and passes on the delete flag.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;
using Dorrezo.Evlerio.DataExchange.Xdt;
using System.Xml.XPath;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	internal class FieldStream
	{
		bool _Delete;
		bool _EOF;
		XdtReader _Reader = null;
		LinkedList<SourceDataPair> _FieldList = null;
		/// <summary>
		/// Custom-field mapping whose marker line was just read. Its CustomFieldName holds that
		/// line's value until a non-matching field, an ignored field or a new marker clears or
		/// replaces it.
		/// </summary>
		MappingInfo _CurrentCustomFieldInfo = null;
		MappingDefinition _MapDef = null;

		internal double ProgressInfo
		{
			get
			{
				return _Reader.ProgressInfo;
			}
		}

		internal FieldStream(string sourceFile, MappingDefinition mappingDef, bool delete)
		{
			if (mappingDef == null)
			{
				throw new ArgumentNullException();
			}

			try
			{
				_Reader = new XdtReader(sourceFile, mappingDef.EncodingMap, mappingDef.EncodingField, mappingDef.DataLengthAction, mappingDef.DefaultEncoding, mappingDef.StrictXdt);
			}
			catch (InvalidSourceFileException)
			{
				throw;
			}

			_FieldList = new LinkedList<SourceDataPair>();
			_MapDef = mappingDef;
			_Delete = delete;
		}

		/// <summary>
		/// Reads at least one more source pair per call, then keeps reading while the buffer is
		/// empty or its head may still grow. Example: A(cat)=x, A=y, B=z returns A with value x,
		/// newline, y once B arrives; B stays buffered for the next call. After end of input each
		/// call closes the reader again and drains the buffer, returning null once it is empty.
		/// </summary>
		internal SourceDataPair Next()
		{
			if (_EOF == false)
			{
				do
				{
					AddPair(_Reader.Next());
				}
				while (CheckAvailable());
			}
			else
			{
				_Reader.Close(_Delete);
			}

			return RemoveFirst();
		}

		/// <summary>
		/// False stops reading: at end of input, or when the head pair can no longer take
		/// continuation lines.
		/// </summary>
		private bool CheckAvailable()
		{
			if (_EOF == true || (_FieldList.Count != 0 && _FieldList.First.Value.Cat == false))
			{
				return false;
			}
			return true;
		}

		private SourceDataPair RemoveFirst()
		{
			if (_FieldList.First == null)
			{
				return null;
			}
			SourceDataPair pair = _FieldList.First.Value;
			_FieldList.RemoveFirst();
			return pair;
		}

		private void AddPair(SourceDataPair pair)
		{
			MappingInfo info = null;

			// A null pair marks end of input; clearing Cat on every buffered pair lets Next return
			// them without waiting for more lines.
			if (pair == null)
			{
				_EOF = true;
				if (_FieldList.First != null)
				{
					foreach (SourceDataPair p in _FieldList)
					{
						p.Cat = false;
					}
				}
				return;
			}
			else if (string.IsNullOrEmpty(pair.Value))
			{
				return;
			}

			info = null;
			if (_CurrentCustomFieldInfo != null)
			{
				// The field right after a custom marker takes the marker's value as its name, and
				// the mapping name plus the original field are kept in OriginalFieldKey.
				if (_CurrentCustomFieldInfo.CustomField.Equals(pair.Field))
				{
					// CurrentCustomFieldInfo.CustomFieldName is field name in destination file.
					pair.OriginalFieldKey = _CurrentCustomFieldInfo.FieldName + "/" + pair.Field;
					pair.Field = _CurrentCustomFieldInfo.CustomFieldName;
				}
                else
                {
                    _CurrentCustomFieldInfo.CustomFieldName = null;
                    _CurrentCustomFieldInfo = null;
                }
            }

			try
			{
				// Fields without a mapping fall back to the shared UnknownFieldInfo.
				info = _MapDef.Mappings[pair.Field];
			}
			catch (KeyNotFoundException)
			{
				info = _MapDef.UnknownFieldInfo;
			}

			if (_CurrentCustomFieldInfo != null)
			{
				// create new field info while getting unknown field info
				if (object.ReferenceEquals(info, _MapDef.UnknownFieldInfo))
				{
					// Registering the new mapping under the custom name means later occurrences of
					// that name are found by the lookup above instead of falling back to
					// UnknownFieldInfo.
					MappingInfo fieldInfo = new MappingInfo();
					fieldInfo.Cat = _CurrentCustomFieldInfo.Cat;
					fieldInfo.NodeName = _CurrentCustomFieldInfo.CustomFieldName;
					fieldInfo.FieldName = fieldInfo.NodeName;
					fieldInfo.ParentNodeName = _CurrentCustomFieldInfo.ParentNodeName;

					_MapDef.Mappings.Add(fieldInfo.FieldName, fieldInfo);
					info = fieldInfo;
				}
				else
				{
					// The custom mapping's Cat is written onto the shared mapping entry, so it
					// stays in effect for later pairs of that field.
					info.Cat = _CurrentCustomFieldInfo.Cat;
				}
			}

			// A head that is still open absorbs a pair of the same field; any other field closes
			// the head so Next can return it.
			if (_FieldList.First != null && _FieldList.First.Value.Cat == true)
			{
				if (_FieldList.First.Value.Field.Equals(pair.Field))
				{
					_FieldList.First.Value.Value += Environment.NewLine;
					_FieldList.First.Value.Value += pair.Value;
					return;
				}
				else
				{
					_FieldList.First.Value.Cat = false;
				}
			}

			if (info.Ignore == true)
			{
				if (_CurrentCustomFieldInfo != null)
				{
					_CurrentCustomFieldInfo.CustomFieldName = null;
					_CurrentCustomFieldInfo = null;
				}
				return;
			}

			if (info.Cat == true)
			{
				pair.Cat = true;
			}

			// A custom marker is never buffered; its value becomes the name of the next field.
			if (info.IsCustom)
			{
				_CurrentCustomFieldInfo = info;
				_CurrentCustomFieldInfo.CustomFieldName = pair.Value;
                // no need to add custom field
			}
			else
			{
                _FieldList.AddLast(new LinkedListNode<SourceDataPair>(pair));
			}
		}

		internal void Finish()
		{
			_Reader.Close(_Delete);
		}
	}
}
