using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.CmdLTran.Message;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    /// <summary>
    /// Optionen der Anwendung: Größe des Protokolls und Suche nach dem Empfangsfenster.
    /// Die Eingaben bleiben innerhalb der Min- und Max-Grenzen.
    /// </summary>
    public partial class AppOptionsView : UserControl, IAppOptionsView
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public AppOptionsView()
        {
            InitializeComponent();
            SetBounds(_nudProtocolStackSize, MinProtocolStackSize, MaxProtocolStackSize);
            SetBounds(_nudFindWndRetryCount, MinFindWndRetryCount, MaxFindWndRetryCount);
            SetBounds(_nudFindWndRetryWaitTime, MinFindWndRetryWaitTime, MaxFindWndRetryWaitTime);
        }

        #region IAppOptionsView Member
        /// <summary>
        /// Wartezeit in Millisekunden zwischen zwei Versuchen, das Empfangsfenster zu finden.
        /// </summary>
        public int FindWndRetryWaitTime
        {
            get { return (int)_nudFindWndRetryWaitTime.Value; }
            set { _nudFindWndRetryWaitTime.Value = Limit(value, MinFindWndRetryWaitTime, MaxFindWndRetryWaitTime); }
        }

        public int MaxFindWndRetryWaitTime
        {
            get { return 60000; }
        }

        public int MinFindWndRetryWaitTime
        {
            get { return 1; }
        }

        /// <summary>
        /// Anzahl der Versuche, das Empfangsfenster zu finden.
        /// </summary>
        public int FindWndRetryCount
        {
            get { return (int)_nudFindWndRetryCount.Value; }
            set { _nudFindWndRetryCount.Value = Limit(value, MinFindWndRetryCount, MaxFindWndRetryCount); }
        }

        public int MaxFindWndRetryCount
        {
            get { return 10000; }
        }

        public int MinFindWndRetryCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Maximale Anzahl der Einträge im Protokoll.
        /// </summary>
        public int ProtocolStackSize
        {
            get { return (int)_nudProtocolStackSize.Value; }
            set { _nudProtocolStackSize.Value = Limit(value, MinProtocolStackSize, MaxProtocolStackSize); }
        }

        public int MaxProtocolStackSize
        {
            get { return 10000; }
        }

        public int MinProtocolStackSize
        {
            get { return 1; }
        }

        /// <summary>
        /// Zeigt die Anwendungsoptionen an.
        /// </summary>
        public void LoadAppOptions(AppConfigOptions options)
        {
            ProtocolStackSize = options.ProtocolStackSize;
            FindWndRetryCount = options.FindWndRetryCount;
            FindWndRetryWaitTime = options.FindWndRetryWaitTime;
        }

        /// <summary>
        /// Gibt die angezeigten Anwendungsoptionen zurück.
        /// </summary>
        public AppConfigOptions SaveAppOptions()
        {
            AppConfigOptions options = new AppConfigOptions();
            options.ProtocolStackSize = ProtocolStackSize;
            options.FindWndRetryCount = FindWndRetryCount;
            options.FindWndRetryWaitTime = FindWndRetryWaitTime;
            return options;
        }
        #endregion

        private static void SetBounds(NumericUpDown control, int min, int max)
        {
            control.Minimum = min;
            control.Maximum = max;
        }

        private static int Limit(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
    }
}
