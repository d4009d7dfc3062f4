/*
 * Wraps an object array in a serializable class so the whole array can be handed over as one
 * value.
 */
using System;

namespace LormeMex.Public
{
    /// <summary>
    /// 为传输而序列化的对象数组
    /// </summary>
    [Serializable]
    public class ArraySerialize
    {
        public object[] Data;

        public ArraySerialize(object[] AData)
        {
            this.Data = AData;
        }
    }
}
