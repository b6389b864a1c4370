/*
 * Collects the prescription lines and marker boxes found inside one drug area of a page and pairs
 * each marker with a line. Extract shifts the area by the main field's corner and sorts the
 * overlapping page objects into up to six drug texts and up to six markers. GetAutidemMapping then
 * links each set marker to its nearest drug, and Dump prints the result. Slots are only
 * overwritten, never cleared, by Extract, so Reset is needed before the object is used for another
 * page.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	public class DrugField
	{
		/// <summary>
		/// _drugs and _autidem each hold six preallocated entries, filled in page order.
		/// _mapping[i] is the index in _drugs paired with marker i, or -1.
		/// </summary>
		private Drug[] _drugs;
		private FormFlag[] _autidem;
		private int[] _mapping;
		private BoundingBox _drugField;

		public DrugField(BoundingBox df)
		{
			_drugs=new Drug[6]{new Drug(null,null),new Drug(null,null),new Drug(null,null),new Drug(null,null),new Drug(null,null),new Drug(null,null)};
			_autidem=new FormFlag[6]{new FormFlag(new double[] {0,0},new double[]{50,50}),
				new FormFlag(new double[] {0,0},new double[]{50,50}),
				new FormFlag(new double[] {0,0},new double[]{50,50}),
				new FormFlag(new double[] {0,0},new double[]{50,50}),
				new FormFlag(new double[] {0,0},new double[]{50,50}),
				new FormFlag(new double[] {0,0},new double[]{50,50})};
			FieldBB=df;
		}

		public void Reset()
		{
			int i;
      
			for(i=0;i<_autidem.Length;i++)
				{
					_autidem[i].Data=false;
					_autidem[i].Pos=new FormPos(new double[] {0,0},new double[]{50,50});
				}
			
			// Only Data is cleared here; each drug's Position keeps its last value.
			for(i=0;i<GetDrugs().Length;i++)
				{
					if(GetDrugs()[i]!=null)
						GetDrugs()[i].Data=null;
				}
		}

		public void Extract(BoundingBox mbb, Page page)
		{
			// The field box is shifted by the main field's upper-left corner. With mbb at
			// (100,200) and FieldBB (10,20,500,600), the page box is (110,220,600,800).
			BoundingBox actualBB=new BoundingBox(mbb.X1+FieldBB.X1,mbb.Y1+FieldBB.Y1,mbb.X1+FieldBB.X2,mbb.Y1+FieldBB.Y2);

			int[] indexes=page.GetOverlappingObjects(actualBB);
			if(indexes==null) return;

			// j counts the stored drug texts and k the stored markers.
			int i,j=0,k=0;

			for(i=0;i<indexes.Length;i++)
				{
					// Non-blank text that is not a marker becomes the next drug. Blank objects
					// that are not markers are skipped.
					if( (page.GetObject(indexes[i]).Text.Trim().Length>0) && (!MiForm.IsMarker(page.GetObject(indexes[i])))  )
						{	//non marker text
							if(j<_drugs.Length)
								{					
									_drugs[j].Data=page.GetObject(indexes[i]).Text;
									double[] displacement=mbb.CalcDisplacement(page.GetObject(indexes[i]).Rectangle, BoundingBox.DispOrigin.ULToUL);
									// The position is relative to the main field's upper-left
									// corner, with inclusive bounds. An object 40 wide at offset
									// 10 spans 10 to 49.
									BoundingBox normalisedBB=new BoundingBox(displacement[0],displacement[1],displacement[0]+page.GetObject(indexes[i]).Rectangle.Width-1,displacement[1]+page.GetObject(indexes[i]).Rectangle.Height-1);
									_drugs[j].Position=normalisedBB;
									j++;
								}
							else
								{
									Console.WriteLine("XXXX more than "+_drugs.Length+" non marker values inside the drug field!!");
									Console.Write("<");
									Console.Write(page.GetObject(indexes[i]).Text);
									Console.WriteLine(">");
								}
						}
					else if(MiForm.IsMarker(page.GetObject(indexes[i])))
						{	//marker text
							if(k<_autidem.Length)
								{
									_autidem[k].Data=true;
									// Markers are placed by their centre, measured from the main
									// field's upper-left corner.
									double[] displacement=mbb.CalcDisplacement(page.GetObject(indexes[i]).Rectangle, BoundingBox.DispOrigin.ULToCenter);
									_autidem[k].Pos=new FormPos(displacement,new double[] {50,50}); 
									k++;
								}
							else
								{
									Console.WriteLine("XXXX more than "+_autidem.Length+" marker values inside the drug field!!");
								}
						}
				}//for all indexing objects
			
			//compare objects count
			if(k>j) 
				{
					Console.WriteLine("ERROR: acnt > dcnt!!!");
					_mapping=null;
					return;
				}

			//find autidem mapping:
			_mapping=this.GetAutidemMapping();
		}

		/// <summary>
		/// For each set marker, picks the drug whose lower-left corner (X1, Y2) lies closest to it.
		/// On equal distances the earlier drug wins, and several markers may pick the same drug. An
		/// unset marker, or a page with no drugs, gives -1.
		/// </summary>
		private int[] GetAutidemMapping()
		{
			int[] _autidemMapping=new int[_autidem.Length];
			for(int i=0;i<_autidem.Length;i++)
				{
					_autidemMapping[i]=-1;
					if(!_autidem[i].Data) continue;

					double minDist=Double.MaxValue;
					int minIndex=-1;

					for(int j=0;j<_drugs.Length;j++)
						{
							// Drugs are filled from index 0, so the first null Data ends the list.
							// This relies on unused slots being null, as after construction or
							// Reset.
							if(_drugs[j].Data==null) break;

							double dist=_autidem[i].Pos.GetDistance(new FormPos(new double[]{_drugs[j].Position.X1, _drugs[j].Position.Y1+(_drugs[j].Position.Y2-_drugs[j].Position.Y1)},new double[]{0,0}));
							if(dist <minDist)
								{
									minIndex=j;
									minDist=dist;
								}
						}

					_autidemMapping[i]=minIndex;
				}
			return _autidemMapping;
		}

		/** 
		* return drug field bounding box as defined in mask
		* @return 
		*/
		public BoundingBox FieldBB
		{
			get{return _drugField;}
			internal set{_drugField=value;}
		}

		/** 
		* return drug fields as defined in mask
		* @return 
		*/
		public Drug[] GetDrugs()
		{
			return _drugs;
		}
		
		/// <summary>
		/// Walks the drug slots until the first empty one. For slot i, a set marker i is printed
		/// with its mapped drug; otherwise the drug in slot i is printed after "- NO".
		/// </summary>
		public void Dump()
		{
			for(int i=0;i<GetDrugs().Length;i++)
				{
					if(GetDrugs()[i].Data==null)
						return;

					System.Console.Write("autidem ");

					if(_autidem[i].Data)
						{
							_autidem[i].Dump();
							if(_mapping!=null && _mapping[i]>=0)
								{
									if(GetDrugs()[_mapping[i]]!=null)
										GetDrugs()[_mapping[i]].Dump();
								}
							else
								{
									System.Console.WriteLine("ERROR: no autidem-drug mapping found!!");
								}
						}
					else
						{
							System.Console.WriteLine("- NO");
							if(GetDrugs()[i]!=null)
								GetDrugs()[i].Dump();
						}

					System.Console.WriteLine();
				}
		}

	}
}
