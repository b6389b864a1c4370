namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;

	using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;

	/// <summary>
	/// The b mp comparer.
	/// </summary>
	internal class BMPComparer
	{
		#region Fields

		/// <summary>
		/// The existing taking plan.
		/// </summary>
		private Services.Medication.TakingPlan.Contract.BMP.BMPlan _existingTakingPlan;

		/// <summary>
		/// The scanned in plan.
		/// </summary>
		private Services.Medication.TakingPlan.Contract.BMP.BMPlan _scannedInPlan;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="BMPComparer"/> class.
		/// </summary>
		/// <param name="existingTakingPlan">
		/// The existing taking plan.
		/// </param>
		/// <param name="scannedInPlan">
		/// The scanned in plan.
		/// </param>
		public BMPComparer(Services.Medication.TakingPlan.Contract.BMP.BMPlan existingTakingPlan, Services.Medication.TakingPlan.Contract.BMP.BMPlan scannedInPlan)
		{
			this._existingTakingPlan = existingTakingPlan;
			this._scannedInPlan = scannedInPlan;
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// The compare plans.
		/// </summary>
		/// <param name="hasDifferences">
		/// The has differences.
		/// </param>
		/// <returns>
		/// The <see cref="DataTable"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// </exception>
		public DataTable ComparePlans(out bool hasDifferences)
		{
			// Both plans are needed because every branch below reads properties of each.
			if (this._existingTakingPlan == null || this._scannedInPlan == null)
			{
				throw new ArgumentNullException("Bitte zwei Pläne zum Vergleichen bereit stellen");
			}

			// This must be set before any return, and it stays false only when nothing below finds
			// a difference.
			hasDifferences = false;

			// This is the datatable to return
			var data = new DataTable();

			var content = new DataColumn { Caption = "Eintrag bisheriger Plan", DataType = typeof(string), ColumnName = "contentOld", ReadOnly = true };
			data.Columns.Add(content);

			var tag = new DataColumn { Caption = "Tag old", DataType = typeof(object), ColumnName = "tagOld", ReadOnly = true };
			data.Columns.Add(tag);

			var parentTag = new DataColumn { Caption = "Parent Tag old", DataType = typeof(object), ColumnName = "parentTagOld", ReadOnly = true };
			data.Columns.Add(parentTag);

			// By default the existing entry is kept. The user has to tick checkNew to take the
			// scanned one.
			var checkOld = new DataColumn { Caption = @"bestehenden Eintrag auswählen", DataType = typeof(bool), ColumnName = "checkOld", ReadOnly = false, DefaultValue = true };
			data.Columns.Add(checkOld);

			var contentNew = new DataColumn { Caption = "Eintrag neuer Plan", DataType = typeof(string), ColumnName = "contentNew", ReadOnly = true };
			data.Columns.Add(contentNew);

			var tagNew = new DataColumn { Caption = "Tag new", DataType = typeof(object), ColumnName = "tagNew", ReadOnly = true };
			data.Columns.Add(tagNew);

			var parentTagNew = new DataColumn { Caption = "Parent Tag new", DataType = typeof(object), ColumnName = "parentTagNew", ReadOnly = true };
			data.Columns.Add(parentTagNew);

			// This defaults to the opposite of checkOld, so an untouched row keeps the old plan.
			var checkNew = new DataColumn { Caption = @"neuen Eintrag auswählen", DataType = typeof(bool), ColumnName = "checkNew", ReadOnly = false, DefaultValue = false };
			data.Columns.Add(checkNew);

			// This column is computed from the two content texts, so rows whose texts match are
			// reported as unchanged no matter what their tags hold.
			var hasDifferencesColumn = new DataColumn { Caption = @"Einträge sind unterschiedlich", DataType = typeof(bool), ColumnName = "hasDifferences", ReadOnly = true, Expression = @"contentOld <> contentNew" };
			data.Columns.Add(hasDifferencesColumn);

			// Now aggregate the differences between blocks of medication
			// The two plans could be different, so we handle them seperatly
			// But it is possible to select either the old or the new medication in the vieww.
			// To travers this list, we use a system of deleting items from either of the lists
			// When comparing them. This way we find, with which counterpart to compare each item.
			// If there is no counterpart, we simply mark this

			// Search for differences in the Optionale Angaben;
			if ((this._existingTakingPlan.OptionaleAngaben != null && !this._existingTakingPlan.OptionaleAngaben.Equals(this._scannedInPlan.OptionaleAngaben)) ||
				(this._scannedInPlan.OptionaleAngaben != null && !this._scannedInPlan.OptionaleAngaben.Equals(this._existingTakingPlan.OptionaleAngaben)))
			{
				hasDifferences = true;

				// Optional Data
				OptionaleZusatzangaben oldOptional = this._existingTakingPlan.OptionaleAngaben;
				OptionaleZusatzangaben newOptional = this._scannedInPlan.OptionaleAngaben;

				// There is one row per optional field, so each field can be kept or replaced on its
				// own. One side may be absent (never both, see the condition above). An absent side
				// shows the field label with "(leer)" or "k.A." and null tags; BuildMergedBMP picks
				// the target field from the label at the start of contentOld.
				DataRow row = data.NewRow();
				row["contentOld"] = "Allergien: " + (oldOptional != null ? oldOptional.Allergien : "(leer)");
				row["tagOld"] = oldOptional != null ? oldOptional.Allergien : null;
				row["parentTagOld"] = oldOptional;

				row["contentNew"] = "Allergien: " + (newOptional != null ? newOptional.Allergien : "(leer)");
				row["tagNew"] = newOptional != null ? newOptional.Allergien : null;
				row["parentTagNew"] = newOptional;

				data.Rows.Add(row);

				row = data.NewRow();
				row["contentOld"] = "Krea: " + (oldOptional == null ? "(leer)" : oldOptional.CreatininWert.ToString());
				// The cast gives both branches of the conditional one nullable type. Storing
				// null in a DataRow cell ends up as DBNull.
				row["tagOld"] = oldOptional != null ? oldOptional.CreatininWert : (decimal?)null;
				row["parentTagOld"] = oldOptional;

				row["contentNew"] = "Krea: " + (newOptional == null ? "(leer)" : newOptional.CreatininWert.ToString());
				row["tagNew"] = newOptional != null ? newOptional.CreatininWert : (decimal?)null;
				row["parentTagNew"] = newOptional;

				data.Rows.Add(row);

				row = data.NewRow();
				row["contentOld"] = "Größe: " + (oldOptional == null ? "(leer)" : oldOptional.Height.ToString());
				row["tagOld"] = oldOptional != null ? oldOptional.Height : (int?)null;
				row["parentTagOld"] = oldOptional;

				row["contentNew"] = "Größe: " + (newOptional == null ? "(leer)" : newOptional.Height.ToString());
				row["tagNew"] = newOptional != null ? newOptional.Height : (int?)null;
				row["parentTagNew"] = newOptional;

				data.Rows.Add(row);

				row = data.NewRow();
				row["contentOld"] = "Gewicht: " + (oldOptional == null ? "(leer)" : oldOptional.Weight.ToString());
				row["tagOld"] = oldOptional != null ? oldOptional.Weight : (decimal?)null;
				row["parentTagOld"] = oldOptional;

				row["contentNew"] = "Gewicht: " + (newOptional == null ? "(leer)" : newOptional.Weight.ToString());
				row["tagNew"] = newOptional != null ? newOptional.Weight : (decimal?)null;
				row["parentTagNew"] = newOptional;

				data.Rows.Add(row);

				row = data.NewRow();
				// "k.A." marks an absent flag, as opposed to "nein", which is a known false.
				row["contentOld"] = "schwanger: " + (oldOptional != null ? (oldOptional.Pregnant ? "ja" : "nein") : "k.A.");
				row["tagOld"] = oldOptional != null ? oldOptional.Pregnant : (bool?)null;
				row["parentTagOld"] = oldOptional;

				row["contentNew"] = "schwanger: " + (newOptional != null ? (newOptional.Pregnant ? "ja" : "nein") : "k.A.");
				row["tagNew"] = newOptional != null ? newOptional.Pregnant : (bool?)null;
				row["parentTagNew"] = newOptional;

				data.Rows.Add(row);

				row = data.NewRow();
				row["contentOld"] = "stillend: " + (oldOptional != null ? (oldOptional.Stillend ? "ja" : "nein") : "k.A.");
				row["tagOld"] = oldOptional != null ? oldOptional.Stillend : (bool?)null;
				row["parentTagOld"] = oldOptional;

				row["contentNew"] = "stillend: " + (newOptional != null ? (newOptional.Stillend ? "ja" : "nein") : "k.A.");
				row["tagNew"] = newOptional != null ? newOptional.Stillend : (bool?)null;
				row["parentTagNew"] = newOptional;

				data.Rows.Add(row);

				row = data.NewRow();
				row["contentOld"] = "Sonstiges: " + (oldOptional != null ? oldOptional.FreitextFeld : "(leer)");
				row["tagOld"] = oldOptional != null ? oldOptional.FreitextFeld : null;
				row["parentTagOld"] = oldOptional;

				row["contentNew"] = "Sonstiges: " + (newOptional != null ? newOptional.FreitextFeld : "(leer)");
				row["tagNew"] = newOptional != null ? newOptional.FreitextFeld : null;
				row["parentTagNew"] = newOptional;

				data.Rows.Add(row);
			}

			// Work on a copy of the list, so that we can remove things during the comparison
			var existingList = new List<MedicationBlock>(this._existingTakingPlan.MedicationBlocks);
			var scannedInList = new List<MedicationBlock>(this._scannedInPlan.MedicationBlocks);

			foreach (var oldBlock in existingList)
			{
				// Blocks are paired only when both headings match. Find takes the first hit, so
				// several blocks with the same headings pair up in list order.
				MedicationBlock blockInScannedIn = scannedInList.Find(mb => oldBlock.CodierteUeberschrift == mb.CodierteUeberschrift && oldBlock.FreitextUeberschrift == mb.FreitextUeberschrift);
				if (blockInScannedIn != null)
				{
					// If they are equal, then there is no need for action
					if (oldBlock.Equals(blockInScannedIn))
					{
						// Removing identical blocks here means every block left in scannedInList
						// after the loop has no counterpart and is treated as new.
						scannedInList.Remove(blockInScannedIn);
					}
					else
					{
						// Check our result bool
						hasDifferences = true;

						// Then compare the single items...
						// Add the items with counterparts

						// First, add the medicationBlocks
						DataRow row = data.NewRow();
						row["contentOld"] = oldBlock.ToString();
						row["tagOld"] = oldBlock;
						// A null parent tag marks a block-level row. Item rows carry their block
						// as the parent.
						row["parentTagOld"] = null;

						row["contentNew"] = blockInScannedIn.ToString();
						row["tagNew"] = blockInScannedIn;
						row["parentTagNew"] = null;

						data.Rows.Add(row);

						// Now add the items of the block
						foreach (var medItem in oldBlock.BlockItems)
						{
							// Items are paired by Equals, so a matched row always shows the same
							// text on both sides. Only unmatched items produce a row whose
							// hasDifferences is true.
							object attachedMedItem = blockInScannedIn.BlockItems.Find(item => medItem.Equals(item));
							row = data.NewRow();
							row["contentOld"] = medItem.ToString();
							row["tagOld"] = medItem;
							row["parentTagOld"] = oldBlock;

							if (attachedMedItem != null)
							{
								row["contentNew"] = attachedMedItem.ToString();
								row["tagNew"] = attachedMedItem;
								row["parentTagNew"] = blockInScannedIn;

								// Remove this item so that we dont travers it twice
								blockInScannedIn.BlockItems.Remove(attachedMedItem);
							}
							else
							{
								row["contentNew"] = "Keine Entsprechung vorhanden (Auswahl = Eintrag löschen)";
								row["tagNew"] = null;
								// The parent points at the old block even on the new side, so a
								// row that means "delete" still knows which block the entry
								// belongs to.
								row["parentTagNew"] = oldBlock;
							}

							data.Rows.Add(row);
						}

						// Then travers the number of items left in this block.
						// They are new, so add them
						if (blockInScannedIn.BlockItems.Count > 0)
						{
							foreach (object o in blockInScannedIn.BlockItems)
							{
								row = data.NewRow();
								row["contentOld"] = "Keine Entsprechung vorhanden (Auswahl = neuen Eintrag ablehnen)";
								row["tagOld"] = null;
								// The parent points at the old block on the old side, so the
								// caller can attach an accepted new item to the existing block.
								row["parentTagOld"] = oldBlock;

								row["contentNew"] = o.ToString();
								row["tagNew"] = o;
								row["parentTagNew"] = blockInScannedIn;

								data.Rows.Add(row);
							}
						}

						// Remove the item from checking the comparison items
						scannedInList.Remove(blockInScannedIn);
					}
				}
				else
				{
					// Check our result bool
					hasDifferences = true;

					// No counterpart, so add this block as counterpart AND add all items
					// First, add the medicationBlocks
					DataRow row = data.NewRow();
					row["contentOld"] = oldBlock.ToString();
					row["tagOld"] = oldBlock;
					row["parentTagOld"] = null;

					row["contentNew"] = "Keine Entsprechung vorhanden (Auswahl = Kompletten Block löschen)";
					row["tagNew"] = null;
					row["parentTagNew"] = null;

					data.Rows.Add(row);

					// Now add the items of the block
					foreach (object medItem in oldBlock.BlockItems)
					{
						row = data.NewRow();
						row["contentOld"] = medItem.ToString();
						row["tagOld"] = medItem;
						row["parentTagOld"] = oldBlock;

						row["contentNew"] = "Keine Entsprechung vorhanden (Auswahl = Eintrag löschen)";
						row["tagNew"] = null;
						row["parentTagNew"] = oldBlock;

						data.Rows.Add(row);
					}
				}
			}

			// Blocks still left here were never paired with an old block, so both the block and
			// all of its items are listed as additions.
			if (scannedInList.Count > 0)
			{
				// Some blocks are still in the list, but not in the MedicationBlocks list.
				// Add them here as new block
				foreach (MedicationBlock medicationBlock in scannedInList)
				{
					// Check our result bool
					hasDifferences = true;

					// First, add the medicationBlocks
					MedicationBlock oldBlock = null;

					DataRow row = data.NewRow();
					row["contentOld"] = "Keine Entsprechung vorhanden (Auswahl = Kompletten neuen Block ablehnen)";
					row["tagOld"] = null;
					// oldBlock is always null here, so new blocks get null parents, the same as
					// the other block-level rows.
					row["parentTagOld"] = oldBlock;

					row["contentNew"] = medicationBlock.ToString();
					row["tagNew"] = medicationBlock;
					row["parentTagNew"] = oldBlock;

					data.Rows.Add(row);

					// Now add the items of the block
					foreach (object medItem in medicationBlock.BlockItems)
					{
						row = data.NewRow();
						row["contentOld"] = "Keine Entsprechung vorhanden (Auswahl = neuen Eintrag ablehnen)";
						row["tagOld"] = null;
						row["parentTagOld"] = medicationBlock;

						row["contentNew"] = medItem.ToString();
						row["tagNew"] = medItem;
						row["parentTagNew"] = medicationBlock;

						data.Rows.Add(row);
					}
				}
			}
			
			return data;
		}

		#endregion
	}
}
