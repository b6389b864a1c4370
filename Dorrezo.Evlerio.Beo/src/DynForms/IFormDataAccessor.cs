using System;

namespace Dorrezo.Evlerio.Beo.DynForms
{
  /// <summary>
  /// Typed access to the values of a dynamic form
  /// </summary>
  public interface IFormDataAccessor
  {
    /// <summary>
    /// Returns the value of the given key as boolean
    /// </summary>
    bool GetBoolean(string key);

    /// <summary>
    /// Returns the value of the given key as string
    /// </summary>
    string GetString(string key);

    /// <summary>
    /// Returns the value of the given key as integer
    /// </summary>
    int GetInt(string key);

    /// <summary>
    /// Returns the value of the given key as double
    /// </summary>
    double GetDouble(string key);

    /// <summary>
    /// Returns the value of the given key as float
    /// </summary>
    float GetFloat(string key);

    /// <summary>
    /// Returns the value of the given key as character
    /// </summary>
    char GetChar(string key);

    /// <summary>
    /// Returns the value of the given key as date
    /// </summary>
    DateTime GetDateTime(string key);
  }
}
