/*
 * Moves the stored file path and interval between the workstation property container and the
 * option page's view. Initialize fills the view from the container, and ApplyChanges copies the
 * view back and saves it. Both fetch the container anew and do nothing when it is null.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
  public class ArribaOptionPresenter
  {
    private IArribaOptionPage _View;
    private IArribaService _ArribaService;

    public ArribaOptionPresenter(IArribaOptionPage view)
    {
      _View = view;
      _ArribaService = ServiceManager.GetService<IArribaService>();
    }

    internal void Initialize()
    {
      IPropertyContainer container = GetPropertyContainer();
      if (container != null)
      {
        string defaultFileName = string.Empty;

        string currentFileName = container.GetString(ArribaConstants.ArribaPropertyName, defaultFileName);
        if (currentFileName != defaultFileName && !string.IsNullOrEmpty(defaultFileName))
        {
          currentFileName = defaultFileName;
        }
        _View.FileName = currentFileName;

        // 20 is used when no interval is stored, the same default that
        // ArribaService.GetArribaInterval uses.
        _View.Interval = container.GetInt32(ArribaConstants.ArribaPropertyInterval, 20);
      }
    }

    internal void ApplyChanges()
    {
      IPropertyContainer container = GetPropertyContainer();
      if (container != null)
      {
        container.SetProperty(ArribaConstants.ArribaPropertyName, _View.FileName);
        container.SetInt32(ArribaConstants.ArribaPropertyInterval, _View.Interval);
        AppRuntime.PropertyService.SaveProperties(container);
      }
    }

    private IPropertyContainer GetPropertyContainer()
    {
      string uncPath = ArribaConstants.ArribaPropertyPath;
      // ArribaService.GetArribaInterval requests the container with these same arguments, so the
      // page and the service see the same stored interval.
      return AppRuntime.PropertyService.GetPropertyContainer(
        0, 
        UncPathHelper.BuildDbsWorkstationUncPath(uncPath), 
        false);
    }
  }
}
