/*
 * Passes each Map call to a registered mapper chosen by the key computed from the input. Add
 * throws on a duplicate key, and Map throws KeyNotFoundException when no mapper is registered for
 * the key.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Common
{
    public class CompositeObjectMapper<From, To, Key> : IMapper<From, To>
    {
        private readonly Func<From, Key> _KeySelector;
        private readonly Dictionary<Key, IMapper<From, To>> Mappers = new Dictionary<Key, IMapper<From, To>>();

        public CompositeObjectMapper(Func<From, Key> keySelector)
        {
            _KeySelector = keySelector;
        }

        public void Add(Key aKey, IMapper<From, To> aMapper)
        {
            Mappers.Add(aKey, aMapper);
        }

        public To Map(From from)
        {
            var key = _KeySelector.Invoke(from);
            var mapper = Mappers[key];
            return mapper.Map(from);
        }
    }
}
