/*
 * Base for values tagged with a unit; the constructor rejects any value not defined in the Unit
 * enum.
 */
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
    public abstract class Quantity
    {
        private readonly Unit _Unit;

        protected Quantity(Unit unit)
        {
            Guard.EnumValueIsDefined(typeof(Unit), unit);
            _Unit = unit;
        }

        public Unit Unit => _Unit;
    }
}
