using System;

namespace Dalmeno
{
    /// <summary>
    /// Makes FactoryObjects from their meta data and keeps the live ones: activeFactoryObjects holds
    /// exactly the numActive live objects, oldest first.
    /// </summary>
    [Serializable]
    public class FactoryObjectManager
    {
        public Game context;
        protected ObjectFactory factory;
        public FactoryObject[] activeFactoryObjects = new FactoryObject[0];

        public FactoryObjectManager(Game context, ObjectFactory factory)
        {
            this.context = context;
            this.factory = factory;
        }

        public int numActive
        {
            get { return activeFactoryObjects.Length; }
        }

        /// <summary>Makes the class registered under meta.instanceType, adds it to the live ones, then inits it.</summary>
        public FactoryObject CreateFactoryObject(MetaObject meta)
        {
            FactoryObject obj = (FactoryObject)factory.CreateInstance(meta.instanceType);
            int n = activeFactoryObjects.Length;
            Array.Resize(ref activeFactoryObjects, n + 1);
            activeFactoryObjects[n] = obj;
            obj.Init(meta, context);
            return obj;
        }

        /// <summary>Takes the object out of the live ones and destroys it; an object not live is left alone.</summary>
        public void DestroyFactoryObject(FactoryObject obj)
        {
            int i = Array.IndexOf(activeFactoryObjects, obj);
            if (i < 0) return;
            FactoryObject[] rest = new FactoryObject[activeFactoryObjects.Length - 1];
            Array.Copy(activeFactoryObjects, 0, rest, 0, i);
            Array.Copy(activeFactoryObjects, i + 1, rest, i, rest.Length - i);
            activeFactoryObjects = rest;
            obj.Destroy();
        }

        /// <summary>An actor made from its meta data, live from now on.</summary>
        public Actor CreateActor(MetaObject meta)
        {
            return (Actor)CreateFactoryObject(meta);
        }

        public void DestroyActor(Actor actor)
        {
            DestroyFactoryObject(actor);
        }

        public int GetNbActiveById(int classId)
        {
            int n = 0;
            for (int i = 0; i < activeFactoryObjects.Length; i++)
            {
                if (activeFactoryObjects[i].metaInfo.instanceType == classId) n++;
            }
            return n;
        }
    }
}
