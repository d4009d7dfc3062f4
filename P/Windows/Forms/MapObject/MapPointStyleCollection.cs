/*
 * Keeps an ordered list of MapPointStyle objects on top of CollectionBase. The typed accessors
 * forward to the inner list, and the hooks reject any item whose runtime type is not exactly
 * MapPointStyle on insert, remove, set and validation.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;

namespace P.Windows.Forms.MapObject
{
	public class MapPointStyleCollection : System.Collections.CollectionBase
	{
		public MapPointStyleCollection()
		{
		}

		public MapPointStyle this[int index]
		{
			get 
			{ 
				return(MapPointStyle)List[index]; 
			}
		}

		/// <summary>
		/// Scans in list order and returns the first style whose Name equals AName by ordinal
		/// string comparison, or null when none matches; a later style with a duplicate name is
		/// never returned here.
		/// </summary>
		public MapPointStyle this[string AName]
		{
			get 
			{ 
				foreach (MapPointStyle I in this) 
				{
					if (I.Name == AName)
						return I;
				}
				return null;
			}
		}

		public int Add(MapPointStyle value)
		{
			return(List.Add(value));
		}

		public int IndexOf(MapPointStyle value)
		{
			return(List.IndexOf(value));
		}

		public void Insert(int index, MapPointStyle value)
		{
			List.Insert(index, value);
		}

		public void Remove(MapPointStyle value)
		{
			List.Remove(value);
		}

		public bool Contains(MapPointStyle value) 
		{
			return(List.Contains(value));
		}

		/// <summary>
		/// The check compares exact types, so an instance of a class derived from MapPointStyle is
		/// refused as well.
		/// </summary>
		protected override void OnInsert(int index, object value) 
		{
			if (value.GetType() != typeof(MapPointStyle))
				throw new System.ArgumentException("value must be of type MapPointStyle.", "value");
		}

		protected override void OnRemove(int index, object value) 
		{
			if (value.GetType() != typeof(MapPointStyle))
				throw new System.ArgumentException("value must be of type MapPointStyle.", "value");
		}

		protected override void OnSet(int index, object oldValue, object newValue) 
		{
			if (newValue.GetType() != typeof(MapPointStyle))
				throw new System.ArgumentException("newValue must be of type MapPointStyle.", "newValue");
		}

		protected override void OnValidate(Object value) 
		{
			if (value.GetType() != typeof(MapPointStyle)) 
				throw new System.ArgumentException("value must be of type MapPointStyle.");
		}
	}

}
