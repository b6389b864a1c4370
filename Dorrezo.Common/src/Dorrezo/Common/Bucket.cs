/*
 * A bucket wraps one cached value together with its creation time and a renewal time. The renewal
 * time starts equal to the creation time and moves forward each time Renew adds a span; expiry
 * policies read it through the locked RenewedOn getter. The custom ISerializable code writes and
 * reads all three values under fixed names, so a bucket can be binary-persisted along with its
 * cache. Equality and the hash code cover all three values.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Common
{
    [Serializable]
    public class Bucket : ISerializable
    {
        #region Constructor
        public Bucket(object payload, DateTime createdOn)
        {
            Payload = payload;
            CreatedOn = createdOn;
            // Until the first Renew, expiry is measured from the creation time.
            _RenewedOn = createdOn;
        }

        /// <summary>
        /// This is the deserialization constructor, and it must use the same names as
        /// GetObjectData. The lock object is still recreated here, because field initializers run
        /// in every constructor.
        /// </summary>
        public Bucket(SerializationInfo info, StreamingContext ctx)
        {
            Payload = info.GetValue(_PayloadPropertyName, typeof(object));
            CreatedOn = (DateTime)info.GetValue(_CreatedOnPropertyName, typeof(DateTime));
            _RenewedOn = (DateTime)info.GetValue(_RenewdOnPropertyName, typeof(DateTime));
        }
        #endregion

        #region Public methods

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(_PayloadPropertyName, Payload);
            info.AddValue(_CreatedOnPropertyName, CreatedOn);
            // This goes through the property, so the renewal time is read under the lock.
            info.AddValue(_RenewdOnPropertyName, RenewedOn);
        }

        /// <summary>
        /// The span is added to the previous renewal time, not to the current time. For example, a
        /// bucket created at 10:00 and renewed twice by 2 hours has a renewal time of 14:00,
        /// whenever the calls happen. The lock keeps concurrent renewals from losing an addition.
        /// </summary>
        public void Renew(TimeSpan span)
        {
            lock (_SyncObject)
            {
                _RenewedOn = _RenewedOn.AddTicks(span.Ticks);
            }
        }

        #endregion

        public bool Equals(Bucket obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Buckets compare by value: both timestamps must match, and the payloads are compared
            // with object.Equals, so two null payloads count as equal.
            return obj._RenewedOn.Equals(_RenewedOn) && obj.CreatedOn.Equals(CreatedOn) && Equals(obj.Payload, Payload);
        }

        #endregion

        #region Properties

        public DateTime CreatedOn { get; private set; }

        public object Payload { get; private set; }

        public DateTime RenewedOn
        {
            get
            {
                lock (_SyncObject)
                {
                    return _RenewedOn;
                }
            }
        }

        #endregion
        #region Static methods

        public static Bucket Empty()
        {
            // The default creation time is the local current time.
            return Empty(DateTime.Now);
        }

        public static Bucket Empty(DateTime dateCreated)
        {
            return new Bucket(null, dateCreated);
        }

        #endregion
        #region Override methods

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This is an exact type check, so an instance of a subclass never equals a Bucket.
            if (obj.GetType() != typeof(Bucket)) return false;

            return Equals((Bucket)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int result = _RenewedOn.GetHashCode();
                // The three hashes are combined with the multiplier 397. The unchecked block lets
                // the multiplication wrap around on overflow instead of throwing.
                result = (result * 397) ^ CreatedOn.GetHashCode();
                result = (result * 397) ^ (Payload != null ? Payload.GetHashCode() : 0);

                return result;
            }
        }
        #endregion

        #region Fields
        private DateTime _RenewedOn;

        /// <summary>
        /// The lock object is excluded from serialization and is recreated by the field
        /// initializer.
        /// </summary>
        [NonSerialized]
        private readonly object _SyncObject = new object();

        /// <summary>
        /// These are the serialization keys. Renaming one makes previously persisted buckets
        /// unreadable.
        /// </summary>
        private const string _CreatedOnPropertyName = "CreatedOn";
        private const string _PayloadPropertyName = "Payload";
        private const string _RenewdOnPropertyName = "RenewedOn";
        #endregion
    }
}
