/*
 * A validation message about a target, identified by a key and optionally shown under an alias,
 * with a severity type that defaults to Error. Key, message and alias are fixed at construction.
 * Equality uses key, message and type, hashing uses key and message, and the alias affects
 * neither.
 */
using Dorrezo.Common.Resources;
using System;

namespace Dorrezo.Common.Validation {
  [Serializable]
  public class Notification : IEquatable<Notification> {
    private readonly string _Message;
    private readonly string _Key;
    private readonly string _Alias;

    public Notification( string key, string message) : this(key, message, NotificationType.Error) {
    }

    private NotificationType _Type = NotificationType.Error;

    public Notification( string key, string message, NotificationType type = NotificationType.Error) {
      // Key and message must be non-empty; the guards throw before any field is set.
      Guard.ArgumentNotNullOrEmptyString(key, "key");
      Guard.ArgumentNotNullOrEmptyString(message, "message");
      _Key = key;
      _Message = message;
      _Type = type;
    }

    public Notification(string key, string alias, string message, NotificationType type = NotificationType.Error) : this(key, message, type) {
      // The alias is checked after the chained constructor has run, and only this constructor
      // rejects a null or empty alias; the others leave it null.
      Guard.ArgumentNotNullOrEmptyString(alias, "alias");
      _Alias = alias;
    }

    public string Key {
      get { return _Key; }
    }

    public string Message {
      get { return _Message; }
    }

    public string Alias {
      get { return _Alias; }
    }

    public NotificationType Type {
      get { return _Type; }
      // Only code in this assembly can change the severity after construction; doing so changes
      // equality but not the hash code.
      internal set {
        _Type = value;
      }
    }

    public string DisplayKey {
      get {
        // With no alias, the key is shown instead.
        string displayKey = _Key;
        if (!string.IsNullOrEmpty(_Alias)) {
          displayKey = _Alias;
        }
        return displayKey;
      }
    }

    public bool IsError {
      get { return _Type == NotificationType.Error; }
    }

    public bool IsWarning {
      get { return _Type == NotificationType.Warning; }
    }

    public bool IsQuestion {
      get { return _Type == NotificationType.Question; }
    }

    public bool IsInformation {
      get { return _Type == NotificationType.Information; }
    }

    #region IEquatable<Notification> Members

    public virtual bool Equals(Notification other) {
      bool result = false;
      if (other != null) {
        if (ReferenceEquals(this, other)) result = true;
        else {
          if (string.Compare(Key, other.Key, StringComparison.InvariantCulture) == 0
            && string.Compare(Message, other.Message, StringComparison.InvariantCulture) == 0
            && Type == other.Type) {
            result = true;
          }
        }
      }
      return result;
    }
    #endregion

    public override bool Equals(object obj) {
      Notification other = obj as Notification;
      return other == null ? false : Equals(other);
    }

    public override int GetHashCode() {
      // Type and alias are left out, so the hash stays the same when the internal setter changes
      // the type.
      return _Key.GetHashCode() + _Message.GetHashCode();
    }
  }
}
