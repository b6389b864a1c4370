/*
 * Contract that the child window presenter uses to create, close, activate and caption the window
 * that hosts a form.
 */
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ChildWindow
{
    public interface IChildWindowLayoutManager
    {
        /// <summary>
        /// Only this method takes the presenter; every other member finds the window by the string
        /// id.
        /// </summary>
        void CreateChildWindow(ChildWindowFormPresenter presenter);
        void CloseChildWindow(string id);
        void UpdateChildWindowCaption(string id, string caption);
        bool IsDisplayingChildWindow(string id);
        void ActivateChildWindow(string id);
    }
}
