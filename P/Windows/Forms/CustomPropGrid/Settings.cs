using System;
using System.Collections;

namespace P.Windows.Forms.CustomPropGrid
{
  ///<summary>
  /// Provides a means of handling Settings in an Object Oriented 
  /// Manner.
  ///</summary>
  public class Settings
  {
    /// <summary>
    /// This hashtable holds the settings indexed by their name
    /// </summary>
    Hashtable settings;

    ///<summary>
    /// Constructs a new instance of this class.
    ///</summary>
    public Settings()
    {
      // Keys are setting names. Indexing a missing key returns null.
      settings = new Hashtable();
    }

    ///<summary>
    /// Returns the collection of keys that are in use.
    ///</summary>
    public ICollection Keys
    {
      get { return settings.Keys; }
    }

    /// <summary>
    /// This property returns a setting from this collection
    /// </summary>
    public Setting this[string key]
    {
      get
      {
        return (Setting)settings[key];
      }
      set
      {
        // The value must not be null: it is stored first, then Name is set on it.
        settings[key] = value;
        // Keeps Name equal to the key the setting is stored under.
        value.Name = key;
      }
    }

    ///<summary>
    /// Get a setting or assign it with a defeault value if it is not already. 
    ///</summary>
    public Setting GetSetting(string key, object defaultvalue)
    {
      // An existing setting is returned unchanged, and defaultvalue is ignored. A new one gets no
      // type, description or category.
      if (settings[key] == null)
      {
        settings[key] = new Setting(defaultvalue, null, null);
        ((Setting)settings[key]).Name = key;
      }
      return (Setting)settings[key];
    }
  }

  ///<summary>
  /// Encapsulates basic information about a an object that is interested in this collection on 
  /// strings.
  ///</summary>
  public class Setting
  {
    ///<summary>
    /// Notify any listeners that changes have been made.
    ///</summary>
    public event EventHandler ValueChanged;

    /// <summary>
    /// The value that is being stored.
    /// </summary>
    object val;
    Type valType;
    /// <summary>
    /// This field holds information used by this object
    /// </summary>
    string desc;

    string category;
    /// <summary>
    /// This field holds an Unique Identifier that identifies this string
    /// </summary>
    string name;

    ///<summary>
    /// Constructs this object given the value, description, and optionally a handler to call when
    /// the data is changed.
    ///</summary>
    public Setting(object val, Type valType, string desc, string category, EventHandler update)
    {
      this.val = val;
      this.valType = valType;
      this.desc = desc;
      this.category = category;
      // The handler fires only through FireUpdate. Setting Value does not raise ValueChanged.
      if (update != null) ValueChanged += update;
    }

    ///<summary>
    /// Constructs an instance of this class giving the value, description, and category of 
    ///property for database grids.
    ///</summary>
    public Setting(object val, Type valType, string desc, string category)
      : this(val, valType, desc, category, null)
    {
    }

    ///<summary>
    /// Constructs an instance of this class giving the value and description.
    ///</summary>
    public Setting(object val, Type valType, string desc)
      : this(val, valType, desc, null, null)
    {
    }

    ///<summary>
    /// Constructs an instance of this class only given the value.
    ///</summary>
    public Setting(object val, Type valType)
      : this(val, valType, null, null, null)
    {
    }

    /// <summary>
    /// This property returns the value of this string
    /// </summary>
    public object Value
    {
      get
      {
        return val;
      }
      set
      {
        val = value;
      }
    }

    /// <summary>
    /// ValueType can be null, as settings made by GetSetting show.
    /// </summary>
    public Type ValueType
    {
      get { return valType; }
      set { valType = value; }
    }

    /// <summary>
    /// The description of this string
    /// </summary>
    public string Description
    {
      get
      {
        return desc;
      }
      set
      {
        desc = value;
      }
    }

    public string Category
    {
      get { return category; }
      set { category = value; }
    }

    /// <summary>
    /// This identifies the unique id of this string within the Settings Collection
    /// </summary>
    public string Name
    {
      get
      {
        return name;
      }
      set
      {
        name = value;
      }
    }

    ///<summary>
    /// Fires the handlers of this setting.
    ///</summary>
    public void FireUpdate(EventArgs e)
    {
      if (ValueChanged != null) ValueChanged(this, e);
    }
  }
}
