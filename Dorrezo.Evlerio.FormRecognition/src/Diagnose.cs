/*
 * Holds one free-text diagnosis together with the page region it belongs to; Reset clears only the
 * text and keeps the region.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	public class Diagnose
	{
		private string      _diagnose;
		private BoundingBox _bb;

		public Diagnose(BoundingBox bb)
		{
			_bb = bb;
		}

		public void Reset()
		{
			_diagnose = null;
		}

		public string Data
		{
			get { return _diagnose; }
			set { _diagnose = value; }
		}

		public BoundingBox Roi
		{
			get { return _bb; }
			set { _bb = value; }
		}

		public void Dump()
		{
			Roi.Dump();
			Console.WriteLine(Data);
		}
	}
}
