/*
 * Maps one process-wide view style onto the Windows Forms and Infragistics controls of the client,
 * and sets the colors that mark editors as read-only. The current style is a static field that
 * starts as Office2003. Changing Style or ShowCompressedTabs raises ViewStyleChanged so listeners
 * can call the ApplyStyle overloads again. Each overload reads the field only when it is called,
 * and this class re-styles nothing by itself. Overloads that take an UltraToolbarsManager copy
 * colors resolved from its top dock area, so content areas match the toolbars. The read-only
 * helpers set the control's flag, then pick a back color by whether a SubView is among its
 * ancestors.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.IGControls;
using Infragistics.Win.Printing;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Summary description for ApplicationAppearance.
	/// </summary>
	public static class ApplicationAppearance
	{
		#region View STyle

		/// <summary>
		/// Each ApplyStyle overload translates these values into the target control's own style
		/// enum, and the mapping differs per control: for example Standard becomes Office2007 on
		/// the dock manager but Default on the toolbars manager.
		/// </summary>
		public enum ViewStyle
		{
			/// <summary>
			/// View style for system
			/// </summary>
			System,
			/// <summary>
			/// View style for Standard
			/// </summary>
			Standard,
			/// <summary>
			/// View style for Office 2003
			/// </summary>
			Office2003,
			/// <summary>
			/// View style for VisualStudio 2005
			/// </summary>
			VisualStudio2005
		}

		/// <summary>
		/// Shared by every ApplyStyle overload and by MenuStyle. It is read at call time, so
		/// controls styled before a change keep their old look until styled again.
		/// </summary>
		private static ViewStyle currentViewStyle = ApplicationAppearance.ViewStyle.Office2003;

		/// <summary>
		/// Static event: a subscriber is referenced by this class until it unsubscribes, so forms
		/// that subscribe need to detach when closed. It is raised with a null sender, because
		/// there is no instance to pass.
		/// </summary>
		public static event EventHandler ViewStyleChanged;
		private static bool showCompressedTabs = false;

		private static void OnViewStyleChanged(EventArgs e)
		{
			// With no subscribers the delegate is null, and invoking it without this check would
			// throw.
			if (ViewStyleChanged != null)
				ViewStyleChanged(null, e);

			return;
		}

		public static ViewStyle Style
		{
			get { return ApplicationAppearance.currentViewStyle; }
			set
			{
				// Assigning the value already in effect raises no event, so handlers run once per
				// real change.
				if (ApplicationAppearance.currentViewStyle != value)
				{
					ApplicationAppearance.currentViewStyle = value;

					OnViewStyleChanged(System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Option to show tabs in compressed format
		/// <seealso cref="Infragistics.Win.UltraWinTabs.TabSizing"/>
		/// </summary>
		public static bool ShowCompressedTabs
		{
			get { return ApplicationAppearance.showCompressedTabs; }
			set
			{
				// A tab sizing change is announced through the same ViewStyleChanged event.
				// Listeners that re-apply styles pick up the new TabSizing because
				// ApplyStyle(UltraTabbedMdiManager) reads this flag when it runs.
				if (ApplicationAppearance.showCompressedTabs != value)
				{
					ApplicationAppearance.showCompressedTabs = value;

					OnViewStyleChanged(System.EventArgs.Empty);
				}
			}
		}

		#endregion

		/// <summary>
		/// Setting up the D Color for the document view Content
		/// </summary>
		public static void ApplyStyle(SubView o)
		{
			// Unlike the read-only helpers further down, which ignore null, the ApplyStyle
			// overloads throw on a null target.
			if (o == null)
				throw new ArgumentNullException("o");

			// All four styles give White, so the result does not depend on the style. An enum
			// value outside the four, cast from an int, matches no case and leaves BackColor as it
			// was.
			switch (ApplicationAppearance.currentViewStyle)
			{
				case ViewStyle.System:
					o.BackColor = Color.White;
					break;

				case ViewStyle.Standard:
					o.BackColor = Color.White;
					break;

				case ViewStyle.Office2003:
					o.BackColor = Color.White;
					break;

				case ViewStyle.VisualStudio2005:
					o.BackColor = Color.White;
					break;
			}

			return;
		}

		public static void ApplyStyle( FixedView o )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			// Every defined style gives the system Control color. A value outside the enum leaves
			// BackColor unchanged.
			switch ( ApplicationAppearance.currentViewStyle )
			{
				case ViewStyle.System:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;

				case ViewStyle.Standard:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;

				case ViewStyle.Office2003:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;

				case ViewStyle.VisualStudio2005:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;
			}

			return;
		}

		public static void ApplyStyle( TaskPaneView o )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			// Same as the FixedView overload: the Control color for every defined style.
			switch ( ApplicationAppearance.currentViewStyle )
			{
				case ViewStyle.System:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;

				case ViewStyle.Standard:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;

				case ViewStyle.Office2003:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;

				case ViewStyle.VisualStudio2005:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					break;
			}

			return;
		}

		/// <summary>
		/// Applies the correct style to the passed in Print Preview Dialog
		/// </summary>
		public static void ApplyStyle( UltraPrintPreviewDialog o )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			// Here System maps to ToolbarStyle.System, whereas the toolbars manager overload maps
			// System to Default.
			switch ( ApplicationAppearance.currentViewStyle )
			{
				case ViewStyle.System:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.System;
					break;

				case ViewStyle.Standard:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
					break;

				case ViewStyle.Office2003:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
					break;

				case ViewStyle.VisualStudio2005:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005;
					break;
			}

			return;
		}

		/// <summary>
		/// Applies the correct style to the passed in UltraToolbarsManager
		/// </summary>
		public static void ApplyStyle( UltraToolbarsManager o )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			// When the ribbon is shown, the manager keeps whatever Style it already has, for every
			// view style.
			if ( AppRuntime.ShowRibbon )
			{
				// Not appropriate when the ribbon is in play.
				return;
			}

			switch ( ApplicationAppearance.currentViewStyle )
			{
				case ViewStyle.System:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
					break;

				case ViewStyle.Standard:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
					break;

				case ViewStyle.Office2003:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
					break;

				case ViewStyle.VisualStudio2005:
					o.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005;
					break;
			}

			return;
		}

		/// <summary>
		/// Applies the correct style to the passed in UltraDockManager
		/// </summary>
		public static void ApplyStyle(UltraDockManager o)
		{
			if (o == null)
				throw new ArgumentNullException("o");

			// Standard maps to the Office2007 window style, and System to WindowStyle.Standard.
			switch (ApplicationAppearance.currentViewStyle)
			{
				case ViewStyle.System:
					o.WindowStyle = WindowStyle.Standard;
					break;

				case ViewStyle.Standard:
					o.WindowStyle = WindowStyle.Office2007;
					break;

				case ViewStyle.Office2003:
					o.WindowStyle = WindowStyle.Office2003;
					break;

				case ViewStyle.VisualStudio2005:
					o.WindowStyle = WindowStyle.VisualStudio2005;
					break;
			}

			return;
		}

		/// <summary>
		/// Applies the correct style to the passed in UltraTabbedMdiManager
		/// </summary>
		public static void ApplyStyle(UltraTabbedMdiManager o)
		{
			if (o == null)
				throw new ArgumentNullException("o");

			switch (ApplicationAppearance.currentViewStyle)
			{
				case ViewStyle.System:
					o.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2003;
					break;

				case ViewStyle.Standard:
					o.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2003;
					break;

				case ViewStyle.Office2003:
					o.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.VisualStudio;
					break;

				case ViewStyle.VisualStudio2005:
					o.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.VisualStudio2005;
					break;
			}

			// These tab group settings are applied after the switch and for every style, so tab
			// groups stay off whichever style is chosen.
			o.AllowHorizontalTabGroups = false;
			o.AllowVerticalTabGroups = false;
			// TabSizing on the next line is recomputed on each call, so toggling
			// ShowCompressedTabs only shows after this overload runs again.
			o.MaxTabGroups = 0;
			//	THIS HIDES THE ADD NEW TAB BUTTON WHICH SEEMS.... SILLY
			o.TabGroupSettings.TabSizing = ShowCompressedTabs ? TabSizing.Compressed : TabSizing.AutoSize;

			return;
		}

		/// <summary>
		/// Applies the correct style to the passed in UltraTabControlBase
		/// </summary>
		/// <param name="colorReferenceCtl">UltraToolbarManager object to use as a color reference for the style</param>
		public static void ApplyStyle(UltraTabControlBase o, UltraToolbarsManager colorReferenceCtl)
		{
			// Both arguments must be non-null, even though only the view style decides the result
			// of the switch below.
			if (o == null)
				throw new ArgumentNullException("o");

			if (colorReferenceCtl == null)
				throw new ArgumentNullException("colorReferenceCtl");

			switch (ApplicationAppearance.currentViewStyle)
			{
				case ViewStyle.System:
					o.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
					break;

				case ViewStyle.Standard:
					o.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
					break;

				case ViewStyle.Office2003:
					o.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
					break;

				case ViewStyle.VisualStudio2005:
					o.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
					break;
			}

			return;
		}

		/// <summary>
		/// Applies the correct style to the passed in StatusBar
		/// </summary>
		public static void ApplyStyle(UltraStatusBar o)
		{
			if (o == null)
				throw new ArgumentNullException("o");

			switch (ApplicationAppearance.currentViewStyle)
			{
				case ViewStyle.System:
					o.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
					break;

				case ViewStyle.Standard:
					o.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
					break;

				case ViewStyle.Office2003:
					o.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2003;
					break;

				case ViewStyle.VisualStudio2005:
					o.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.VisualStudio2005;
					break;
			}

			o.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Default;
		}

		/// <summary>
		/// Gives a plain panel the same back color as the toolbar area docked at the top, so it
		/// blends with the toolbars.
		/// </summary>
		public static void ApplyStyle( System.Windows.Forms.Panel o, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager colorReferenceCtl )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			if ( colorReferenceCtl == null )
				throw new ArgumentNullException( "colorReferenceCtl" );

			// The flags passed by ref ask only for BackColor to be resolved into data. Properties
			// not asked for are not relied on afterwards.
			AppearanceData data = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.BackColor;
			colorReferenceCtl.ResolveDockAreaAppearance( Infragistics.Win.UltraWinToolbars.DockedPosition.Top, ref data, ref flags );

			o.BackColor = data.BackColor;

			return;
		}

		public static void ApplyStyle( TaskPaneView o, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager colorReferenceCtl )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			if ( colorReferenceCtl == null )
				throw new ArgumentNullException( "colorReferenceCtl" );

			// Both back colors are requested because the Office2003 case below uses the second
			// gradient color and the other cases use the first.
			AppearanceData data = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.BackColor2;
			colorReferenceCtl.ResolveDockAreaAppearance( Infragistics.Win.UltraWinToolbars.DockedPosition.Top, ref data, ref flags );

			// For example, under Office2003 the pane takes BackColor2 of the top dock area, while
			// System, Standard, VisualStudio2005 and any other value take BackColor.
			switch ( ApplicationAppearance.currentViewStyle )
			{
				case ViewStyle.System:
					o.BackColor = data.BackColor;
					break;

				case ViewStyle.Standard:
					o.BackColor = data.BackColor;
					break;

				case ViewStyle.Office2003:
					o.BackColor = data.BackColor2;
					break;

				case ViewStyle.VisualStudio2005:
					o.BackColor = data.BackColor;
					break;

				default:
					o.BackColor = data.BackColor;
					break;
			}

			return;
		}

		/// <summary>
		/// Applies the correct style to the passed in PropertyGrid
		/// </summary>
		/// <param name="colorReferenceCtl">UltraToolbarManager object to use as a color reference for the style</param>
		public static void ApplyStyle( PropertyGrid o, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager colorReferenceCtl )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			if ( colorReferenceCtl == null )
				throw new ArgumentNullException( "colorReferenceCtl" );

			// System and Standard use fixed system colors and never consult colorReferenceCtl. Yet
			// it must still be non-null, because the check above runs first.
			switch ( ApplicationAppearance.currentViewStyle )
			{
				case ViewStyle.System:
				case ViewStyle.Standard:
					o.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					o.CommandsBackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					o.CommandsForeColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.ControlText );
					o.HelpBackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					o.HelpForeColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.ControlText );
					o.LineColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.ScrollBar );
					o.ViewBackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Window );
					o.ViewForeColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.WindowText );
					break;

				case ViewStyle.Office2003:
				case ViewStyle.VisualStudio2005:
					// The Office styles take the background, help area and line colors from the
					// toolbars' top dock area. The commands strip and the property view itself
					// keep system colors, so property values stay on the usual window background.
					AppearanceData data = new AppearanceData();
					AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.BackColor2  | AppearancePropFlags.ForeColor;
					colorReferenceCtl.ResolveDockAreaAppearance( Infragistics.Win.UltraWinToolbars.DockedPosition.Top, ref data, ref flags );

					o.BackColor = data.BackColor;
					o.CommandsBackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Control );
					o.CommandsForeColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.ControlText );
					o.HelpBackColor = data.BackColor;
					o.HelpForeColor = data.ForeColor;
					o.LineColor = data.BackColor2;
					o.ViewBackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.Window );
					o.ViewForeColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.WindowText );
					break;
			}

			return;
		}

		public static void ApplyStyle( ContextMenu o )
		{
			if ( o == null )
				throw new ArgumentNullException( "o" );

			// Only Infragistics context menus have a Style. A plain ContextMenu passes through
			// unchanged and without error.
			if ( o is IGContextMenu )
			{
				IGContextMenu m = (IGContextMenu) o;

				m.Style = MenuStyle;
			}
			
			return;
		}

		public static Infragistics.Win.IGControls.MenuStyle MenuStyle
		{
			get
			{
				// The default branch returns Office2007 only for a value outside the four enum
				// members, since each defined member has its own case.
				switch ( ApplicationAppearance.currentViewStyle )
				{
					case ViewStyle.System:
						return MenuStyle.Standard;

					case ViewStyle.Standard:
						return MenuStyle.Standard;

					case ViewStyle.Office2003:
						return MenuStyle.Office2003;

					case ViewStyle.VisualStudio2005:
						return MenuStyle.VisualStudio2005;

					default:
						return MenuStyle.Office2007;
				}
			}
		}

		/// <summary>
		/// Back color for read-only editors that are not inside a SubView. It is the system Control
		/// color, the same gray used by FixedView and TaskPaneView.
		/// </summary>
		private static Color ReadyOnlyColor
		{
			get { return Color.FromKnownColor( KnownColor.Control ); }
		}

		/// <summary>
		/// Shared by every read-only helper. Callers set the control's own read-only or enabled
		/// state; this method only picks the back color.
		/// </summary>
		private static void SetControlReadOnlyColors( Control control, bool readOnly )
		{
			if ( control == null )
				return;

			bool sv = false;

			// Walks up the whole parent chain, not just the direct parent, so an editor nested in
			// panels within a SubView still counts as inside it.
			for ( Control parent = control.Parent; parent != null; parent = parent.Parent )
			{
				if ( parent is SubView )
				{
					sv = true;
					break;
				}
			}

			// A SubView background is White (see ApplyStyle(SubView)), so a lighter WhiteSmoke
			// marks read-only there, while elsewhere the Control gray is used. Editable controls
			// always get the Window color.
			if ( readOnly )
				control.BackColor = sv ? Color.WhiteSmoke : ReadyOnlyColor;
			else
				control.BackColor = Color.FromKnownColor( KnownColor.Window );

			return;
		}

		public static void SetTextBoxReadOnly( TextBoxBase tb, bool readOnly )
		{
			// The read-only helpers return quietly on null, unlike ApplyStyle, which throws.
			if ( tb == null )
				return;

			// The flag is set before the color so both agree when the method returns. The coloring
			// step does not read ReadOnly itself.
			tb.ReadOnly = readOnly;

			SetControlReadOnlyColors( tb, readOnly );

			return;
		}

		public static void SetTextBoxReadOnly( TextEditorControlBase tb, bool readOnly )
		{
			if ( tb == null )
				return;

			tb.ReadOnly = readOnly;

			SetControlReadOnlyColors( tb, readOnly );

			return;
		}

		public static void SetTextBoxReadOnly(UltraWinEditorMaskedControlBase tb, bool readOnly)
		{
			if (tb == null)
				return;

			tb.ReadOnly = readOnly;

			SetControlReadOnlyColors(tb, readOnly);

			return;
		}

		/// <summary>The date editor is a masked editor as well (049's patient view locks its date fields so).</summary>
		public static void SetTextBoxReadOnly(UltraDateTimeEditor tb, bool readOnly)
		{
			// Delegates to SetDateTimeEditorReadOnly, so both entry points behave identically,
			// including ignoring null.
			SetDateTimeEditorReadOnly(tb, readOnly);
		}

		public static void SetUpDownControlReadOnly( UpDownBase downUp, bool readOnly )
		{
			if ( downUp == null )
				return;

			downUp.ReadOnly = readOnly;

			SetControlReadOnlyColors( downUp, readOnly );

			return;
		}

		public static void SetDateTimeEditorReadOnly( UltraDateTimeEditor dte, bool readOnly )
		{
			if ( dte == null )
				return;

			dte.ReadOnly = readOnly;

			SetControlReadOnlyColors( dte, readOnly );
		}

		/// <summary>
		/// A ComboBox has no ReadOnly property, so read-only is shown by color alone. With
		/// canBeDisabled it is also disabled; for example readOnly=true, canBeDisabled=false
		/// recolors it but leaves it enabled.
		/// </summary>
		public static void SetComboBoxReadOnly( ComboBox cb, bool readOnly, bool canBeDisabled )
		{
			if ( cb == null )
				return;

			SetControlReadOnlyColors( cb, readOnly );

			if ( readOnly )
				cb.Enabled = !canBeDisabled;
			else
				cb.Enabled = true;

			return;
		}

		public static void SetListViewReadOnly( ListView lv, bool readOnly )
		{
			// Throws on null, unlike the other read-only helpers in this class.
			if ( lv == null )
				throw new ArgumentNullException( "lv" );

			SetControlReadOnlyColors( lv, readOnly );

			SortedListView sv = lv as SortedListView;

			// The sorted column gets Gainsboro when read-only, a shade darker than WhiteSmoke, so
			// it still stands out against a read-only background.
			if ( sv != null )
				sv.SortedColumnBackgroundColor = readOnly ? Color.Gainsboro : Color.WhiteSmoke;

			return;
		}

		public static void SetListViewReadOnly( ListView lv, bool readOnly, bool containsHighlightedColumns )
		{
			if ( lv == null )
				throw new ArgumentNullException( "lv" );

			// Runs the basic coloring first; the block below then overrides the back color for
			// lists with highlighted columns.
			SetListViewReadOnly( lv, readOnly );

			if ( containsHighlightedColumns && lv != null )
			{
				// This replaces the color chosen by SetControlReadOnlyColors: read-only gives
				// WhiteSmoke whether or not the list sits inside a SubView, which contrasts with
				// the Gainsboro highlighted column set below.
				if ( readOnly )
					lv.BackColor = Color.WhiteSmoke;
				else
					lv.BackColor = Color.FromKnownColor( KnownColor.Window );

				SortedListView sv = lv as SortedListView;

				if ( sv != null )
					sv.HighlightedColumnBackgroundColor = readOnly ? Color.Gainsboro : Color.WhiteSmoke;
			}

			return;
		}

		/// <summary>
		/// Like the combo box, a ListBox has no ReadOnly property; canBeDisabled decides whether
		/// read-only also disables it.
		/// </summary>
		public static void SetListBoxReadOnly( ListBox lb, bool readOnly, bool canBeDisabled )
		{
			if ( lb == null )
				return;

			SetControlReadOnlyColors( lb, readOnly );

			if ( readOnly )
				lb.Enabled = !canBeDisabled;
			else
				lb.Enabled = true;

			return;
		}
	}
}
