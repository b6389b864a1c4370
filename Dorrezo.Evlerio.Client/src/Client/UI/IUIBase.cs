/*
 * Common surface of a UI tool element: its key, text, value, images, enabled and visible state,
 * linked command and wrapped tool.
 */
using System.Drawing;

namespace Dorrezo.Evlerio.Client.UI
{
	public interface IUIBase
	{
		ApplicationCommand LinkedCommand{get;set;}
		bool IsFirstInGroup{get;set;}
		string Text{get;set;}
		object Value{get;set;}
		string DefaultTooltip{get;set;}
		bool Enabled{get;set;}
		bool Visible{get;set;}
		/// <summary>
		/// This is typed as object, so callers must cast it to the concrete Infragistics tool type.
		/// </summary>
		object UnderlyingInfragisticsTool{get;}
		string Key{get;}
		bool ShowInQuickAccess{get;set;}
		Image SmallImage{get;set;}
		Image LargeImage{get;set;}
		string KeyTip{get;set;}
	}
}
