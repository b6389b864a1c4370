using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Client.Tools
{
    /// <summary>
    /// Keeps a dialog's size and place, and single values of it (a splitter, a check box), per user
    /// in the property store under /DialogSettings/&lt;dialog name&gt;/, so the dialog opens as it
    /// was last closed.
    /// </summary>
    public static class DialogSettings
    {
        private static string PathOf(string dialogName)
        {
            return UncPathHelper.BuildDbsUncPath("/DialogSettings/" + dialogName + "/");
        }

        private static IPropertyContainer Open(string dialogName, long userId)
        {
            string path = PathOf(dialogName);
            return AppRuntime.PropertyService.GetPropertyContainer(userId, path, false)
                ?? AppRuntime.PropertyService.CreateNewPropertyContainer(userId, path);
        }

        /// <summary>Gives the form its saved bounds and state; a form never saved keeps its own.</summary>
        public static void Restore(Form form, long userId)
        {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(userId, PathOf(form.Name), false);
            if (container == null || container.GetInt32("Width", 0) <= 0 || container.GetInt32("Height", 0) <= 0)
                return;
            Rectangle bounds = new Rectangle(container.GetInt32("Left", form.Left), container.GetInt32("Top", form.Top),
                container.GetInt32("Width", 0), container.GetInt32("Height", 0));
            // Bounds off every screen (a screen since removed) leave the form where it would open.
            if (Screen.AllScreens.Length > 0 && !Screen.FromRectangle(bounds).WorkingArea.IntersectsWith(bounds))
                return;
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            if (container.GetBoolean("Maximized", false))
                form.WindowState = FormWindowState.Maximized;
        }

        /// <summary>Stores the form's bounds (those before maximizing, where it is maximized) and state.</summary>
        public static void Save(Form form, long userId)
        {
            IPropertyContainer container = Open(form.Name, userId);
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            container.SetInt32("Left", bounds.Left);
            container.SetInt32("Top", bounds.Top);
            container.SetInt32("Width", bounds.Width);
            container.SetInt32("Height", bounds.Height);
            container.SetBoolean("Maximized", form.WindowState == FormWindowState.Maximized);
            AppRuntime.PropertyService.SaveProperties(container);
        }

        public static int Load(string dialogName, long userId, string key, int defaultValue)
        {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(userId, PathOf(dialogName), false);
            return container == null ? defaultValue : container.GetInt32(key, defaultValue);
        }

        /// <summary>A check box's value as the int the Save of an int stored (1 checked, 0 not: 089's AutomaticRefresh).</summary>
        public static int Load(string dialogName, long userId, string key, bool defaultValue)
        {
            return Load(dialogName, userId, key, defaultValue ? 1 : 0);
        }

        public static void Save(string dialogName, long userId, string key, int value)
        {
            IPropertyContainer container = Open(dialogName, userId);
            container.SetInt32(key, value);
            AppRuntime.PropertyService.SaveProperties(container);
        }

        public static void Save(string dialogName, long userId, string key, bool value)
        {
            IPropertyContainer container = Open(dialogName, userId);
            container.SetBoolean(key, value);
            AppRuntime.PropertyService.SaveProperties(container);
        }
    }
}
