using System;

namespace Dalmeno
{
    /// <summary>
    /// Makes the meta data records: CreateMetaData(id) makes the class its factory registered under
    /// id and initialises it for the game.
    /// </summary>
    [Serializable]
    public class MetaManager
    {
        [NonSerialized]
        private static MetaManager _instance;

        protected Game context;
        protected MetaFactory metaFactory;

        public MetaManager(Game context, MetaFactory metaFactory)
        {
            this.context = context;
            this.metaFactory = metaFactory;
            _instance = this;
        }

        public static MetaManager getinstance()
        {
            return _instance;
        }

        public MetaObject CreateMetaData(int id)
        {
            MetaObject meta = (MetaObject)metaFactory.CreateInstance(id);
            meta.Init(null, context);
            return meta;
        }

        public void DestroyMetaData(MetaObject meta)
        {
        }
    }
}
