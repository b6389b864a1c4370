using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Client
{ 
    /// <summary>
    /// Используется при запуске AppRuntime.Initialize для подробных настроек.
    ///  -DefaultDebugVersion = тип клиента по умолчанию 
    ///       (если установлен для запуска DEBUG версии при первом запуске)
    ///  -ContentManager = имплементация загрузчика обновлений
    /// </summary>
    public class AppRuntimeSetup
    {
        /// <summary>
        /// Both settings keep their default values, zero and null, until assigned.
        /// </summary>
        public AppRuntimeSetup()
        {
        }

        private AppClientType _DefaultDebugVersion;

        /// <summary>
        /// Используется для указания типа клиента по умолчанию
        /// при отладке (Debug).
        /// </summary>
        public AppClientType DefaultDebugVersion
        {
            get { return _DefaultDebugVersion; }
            set { _DefaultDebugVersion = value; }
        }

        /// <summary>
        /// Имплементация обработчика обновлений.
        /// Обновление клиента, плагинов, и иконок.
        /// </summary>
        private IContentManager _ContentManager;

        /// <summary>
        /// Имплементация обработчика обновлений.
        /// Обновление клиента, плагинов, и иконок.
        /// </summary>
        public IContentManager ContentManager
        {
            get { return _ContentManager; }
            set { _ContentManager = value; }
        }
    }
}
