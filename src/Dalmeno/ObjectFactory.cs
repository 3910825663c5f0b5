using System;
using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// A registry of classes: each PushClassLink gives the next id, in the order of the calls, and a
    /// manager later makes an instance of the class registered under an id.
    /// </summary>
    public class ObjectFactory
    {
        private readonly List<Type> _classLinks = new List<Type>();

        public int PushClassLink(Type classLink)
        {
            _classLinks.Add(classLink);
            return _classLinks.Count - 1;
        }

        public Type GetClassLink(int id)
        {
            return id >= 0 && id < _classLinks.Count ? _classLinks[id] : null;
        }

        public object CreateInstance(int id)
        {
            return Activator.CreateInstance(_classLinks[id]);
        }

        public int numClassLinks
        {
            get { return _classLinks.Count; }
        }
    }
}
