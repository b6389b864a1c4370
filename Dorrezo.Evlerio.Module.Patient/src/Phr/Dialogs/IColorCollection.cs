using System.Collections;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    /// <summary>
    /// The colors a <see cref="ColorPicker"/> lists, by index or by name.
    /// </summary>
    public interface IColorCollection : IEnumerable
    {
        int Count { get; }
        Color this[int color] { get; }
        Color this[string color] { get; }
        void Add(Color color);
        void Remove(Color color);
        void RemoveAt(int index);
        int IndexOf(string ColorName);
    }
}
