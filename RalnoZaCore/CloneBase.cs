using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace RalnoZa
{
    /// <summary>
    /// Deep copy of a [Serializable] class through binary serialization; fields marked
    /// NonSerialized (such as event handlers) are not copied.
    /// </summary>
    [Serializable]
    public abstract class CloneBase<T> : ICloneable where T : CloneBase<T>
    {
        public virtual object Clone()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, this);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// The deep copy, typed.
        /// </summary>
        public T TypedClone
        {
            get { return (T)Clone(); }
        }
    }
}
