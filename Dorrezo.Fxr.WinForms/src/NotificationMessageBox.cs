/*
 * Shows notifications in a modal dialog, with one explorer-bar group per DisplayKey and each
 * distinct message as an item. Every Show overload checks its arguments, fills in defaults (error
 * icon, resource header) and ends in one of two full overloads. These set the position, the icon
 * and caption, the header text and the groups, and then call ShowDialog. The handled list, shared
 * by the grouping methods, records which notifications already sit in a group so that each key
 * yields a single group.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Dorrezo.Common;
using Dorrezo.Common.Validation;

using Dorrezo.Fxr.Common.Extensions;

using Infragistics.Win.UltraWinExplorerBar;

namespace Dorrezo.Fxr.WinForms
{
	public partial class NotificationMessageBox : Form, INotificationMessageBox
	{
		/// <summary>
		/// Holds the notifications already placed in the group being built; CurrentGroupContains
		/// checks it to drop repeated key/message pairs.
		/// </summary>
		private List<Notification> _Group;

		/// <summary>
		/// Holds the designer caption, captured after InitializeComponent and restored whenever the
		/// icon has no caption of its own.
		/// </summary>
		private readonly string _DesignerCaption;

		private readonly IList<Notification> _HandledNotifications = new List<Notification>();

		public NotificationMessageBox()
		{
			InitializeComponent();
			_DesignerCaption = Text;
		}

		#region [INotificationMessageBox Member]

		public void Show(IWin32Window parent, IEnumerable<Notification> notifications, MessageBoxIcon icon)
		{
			Guard.ArgumentNotNull(parent, "parent");
			Guard.ArgumentNotNull(notifications, "notifications");
			Guard.EnumValueIsDefined(typeof(MessageBoxIcon), icon);
			this.Show(parent, notifications, icon, SR.NotificationMessageBoxDefaultHeader);
		}

		public void Show(IWin32Window parent, IEnumerable<Notification> notifications, MessageBoxIcon icon, string headerMessage)
		{
			Guard.ArgumentNotNull(parent, "parent");
			Guard.ArgumentNotNull(notifications, "notifications");
			Guard.EnumValueIsDefined(typeof(MessageBoxIcon), icon);
			Guard.ArgumentNotNull(headerMessage, "headerMessage");
			// The dialog is centred on its owner here and on the screen in the ownerless overload.
			StartPosition = FormStartPosition.CenterParent;
			InitializeDialog(icon);
			_LabelHeader.Text = headerMessage;
			CreateNotifications(notifications);
			ShowDialog(parent);
		}

		public void Show(IEnumerable<Notification> notifications)
		{
			Guard.ArgumentNotNull(notifications, "notifications");
			this.Show(notifications, MessageBoxIcon.Hand);
		}

		public void Show(IWin32Window parent, IEnumerable<Notification> notifications)
		{
			Guard.ArgumentNotNull(parent, "parent");
			Guard.ArgumentNotNull(notifications, "notifications");
			this.Show(parent, notifications, MessageBoxIcon.Hand);
		}

		public void Show(IEnumerable<Notification> notifications, MessageBoxIcon icon)
		{
			Guard.ArgumentNotNull(notifications, "notifications");
			Guard.EnumValueIsDefined(typeof(MessageBoxIcon), icon);
			this.Show(notifications, icon, SR.NotificationMessageBoxDefaultHeader);
		}

		public void Show(IEnumerable<Notification> notifications, MessageBoxIcon icon, string headerMessage)
		{
			Guard.ArgumentNotNull(notifications, "notifications");
			Guard.EnumValueIsDefined(typeof(MessageBoxIcon), icon);
			Guard.ArgumentNotNull(headerMessage, "headerMessage");
			StartPosition = FormStartPosition.CenterScreen;
			InitializeDialog(icon);
			_LabelHeader.Text = headerMessage;
			CreateNotifications(notifications);
			ShowDialog();
		}

		#endregion

		private void InitializeDialog(MessageBoxIcon icon)
		{
			this.CreateMessageBoxIcon(icon);
		}

		/// <summary>
		/// Resets the icon, panel and caption first, so a reused dialog shown with an unlisted icon
		/// such as None keeps nothing from an earlier call. Error, Stop, Warning and Information
		/// share their values with Hand, Exclamation and Asterisk, so they take the same cases.
		/// </summary>
		private void CreateMessageBoxIcon(MessageBoxIcon icon)
		{
			_IconBox.Image = null;
			_IconPanel.Visible = false;
			Text = _DesignerCaption;
			switch (icon)
			{
				case MessageBoxIcon.Hand:
					_IconBox.Image = global::System.Drawing.SystemIcons.Error.ToBitmap();
					_IconPanel.Visible = true;
					Text = SR.Errors;
					break;
				case MessageBoxIcon.Exclamation:
					_IconBox.Image = global::System.Drawing.SystemIcons.Warning.ToBitmap();
					_IconPanel.Visible = true;
					Text = SR.Warnings;
					break;
				case MessageBoxIcon.Asterisk:
					_IconBox.Image = global::System.Drawing.SystemIcons.Information.ToBitmap();
					_IconPanel.Visible = true;
					Text = SR.Informations;
					break;
				case MessageBoxIcon.Question:
					_IconBox.Image = global::System.Drawing.SystemIcons.Question.ToBitmap();
					_IconPanel.Visible = true;
					Text = SR.Questions;
					break;
			}
		}

		/// <summary>
		/// Each not-yet-handled notification opens one group that gathers every notification
		/// sharing its DisplayKey. For example, (Name, required), (Age, too low), (Name, too long),
		/// (Name, required) give a Name group with two items and an Age group, and the second
		/// (Name, required) is skipped but marked handled.
		/// </summary>
		private void CreateNotifications(IEnumerable<Notification> notifications)
		{
			_HandledNotifications.Clear();
			_NotificationsExplorerBar.Groups.Clear();
			foreach (var notification in notifications)
			{
				if (this.IsUnhandledNotificaction(notification))
				{
					CreateNotification(notification, notifications);
				}
			}
		}

		private void CreateNotification(Notification notification, IEnumerable<Notification> notifications)
		{
			var group = new UltraExplorerBarGroup();
			group.Text = notification.DisplayKey;

			IList<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();
			items.Add(new UltraExplorerBarItem { Text = notification.Message });
			_HandledNotifications.Add(notification);

			this._Group = new List<Notification>();
			this._Group.Add(notification);

			// The sequence is enumerated again for every group, so it is walked once per distinct
			// key as well as once by the outer loop.
			foreach (var la in notifications)
			{
				if (la.Equals(notification))
				{
					continue;
				}
				if (la.DisplayKey.EqualsOrdinal(notification.DisplayKey))
				{
					if (!this.CurrentGroupContains(la))
					{
						items.Add(new UltraExplorerBarItem { Text = la.Message });
						this._Group.Add(la);
					}
					// Marked handled even when skipped as a duplicate, so the outer loop does not
					// open a second group for it.
					_HandledNotifications.Add(la);
				}
			}

			group.Items.AddRange(items.ToArray());
			_NotificationsExplorerBar.Groups.Add(group);
		}

		private bool CurrentGroupContains(Notification other)
		{
			foreach (var notification in _Group)
			{
				if (notification.DisplayKey.EqualsOrdinal(other.DisplayKey) &&
					notification.Message.EqualsOrdinal(other.Message))
				{
					return true;
				}
			}
			return false;
		}

		private bool IsUnhandledNotificaction(Notification notification)
		{
			// Uses Equals, so a notification equal to one already grouped also counts as handled.
			return !_HandledNotifications.Contains(notification);
		}

		private void OnOkClicked(object sender, EventArgs e)
		{
			// Clearing releases the handled list; CreateNotifications also clears it before each
			// show, so this instance can be shown again with the same notifications.
			_HandledNotifications.Clear();
			Close();
		}

		private void _ContentPanel_Paint(object sender, PaintEventArgs e)
		{

		}
	}
}	
