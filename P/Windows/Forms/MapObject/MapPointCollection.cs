/*
 * Holds MapPoint objects in a CollectionBase list and rejects any other type on insert, remove,
 * set and validate. The base class calls the OnInsert, OnRemove, OnSet and OnValidate hooks around
 * each change, so items added through the base IList interface are checked as well as those added
 * through the typed methods. IndexOf(PointF) finds a point by its location, while the other
 * methods look up, insert and remove the MapPoint objects themselves.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace P.Windows.Forms.MapObject
{
	public class MapPointCollection :CollectionBase
	{
		public MapPointCollection()
		{
		}

        public MapPoint this[int index]
        {
            get
            {
                return (MapPoint)List[index];
            }
        }

        public int Add(MapPoint value)
        {
            return List.Add(value);
        }

        public int IndexOf(PointF p)
        {
            int index = 0;
            // Scans in list order and returns the first item whose Loctaion equals p exactly, so
            // two points at the same location always resolve to the lower index; returns -1 on no
            // match or an empty list.
            foreach (MapPoint item in List)
            {
                if (item.Loctaion == p)
                    return index;
                index++;
            }
            return -1;
        }

        public int IndexOf(MapPoint value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, MapPoint value)
        {
            List.Insert(index, value);
        }

        public void Remove(MapPoint value)
        {
            List.Remove(value);
        }

        public bool Contains(MapPoint value)
        {
            return List.Contains(value);
        }

        protected override void OnInsert(int index, Object value)
        {
            // The check is an exact type match, so an instance of a class derived from MapPoint is
            // rejected as well.
            if (value.GetType() != typeof(MapPoint))
                throw new ArgumentException(
                  "value must be of type MapPoint.", "value");
        }

        protected override void OnRemove(int index, Object value)
        {
            if (value.GetType() != typeof(MapPoint))
                throw new ArgumentException(
                  "value must be of type MapPoint.", "value");
        }

        protected override void OnSet(int index, Object oldValue,
          Object newValue)
        {
            if (newValue.GetType() != typeof(MapPoint))
                throw new ArgumentException(
                  "newValue must be of type MapPoint.", "newValue");
        }

        protected override void OnValidate(Object value)
        {
            if (value.GetType() != typeof(MapPoint))
                throw new ArgumentException("value must be of type MapPoint.");
        }
    }
}
