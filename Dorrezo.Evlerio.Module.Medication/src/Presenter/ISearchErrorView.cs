/*
 * Loads a search error into a view, either as an exception or as a plain message.
 */
using System;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface ISearchErrorView
    {
        void Load(Exception ex);
        void Load(string message);
    }
}
