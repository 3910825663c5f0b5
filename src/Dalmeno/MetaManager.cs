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

        /// <summary>An ammo's data: the AmmoFactory class ammoClassId, on the layer, hitting targetTeam, fired by owner.</summary>
        public MetaAmmo CreateMetaAmmo(int ammoClassId, MetaLayer metaLayer, int targetTeam, IHeurtableContainer owner)
        {
            MetaAmmo meta = new MetaAmmo();
            meta.Init(null, context);
            meta.instanceType = ammoClassId;
            meta.metaLayer = metaLayer;
            meta.targetTeam = targetTeam;
            meta.owner = owner;
            return meta;
        }

        /// <summary>A request to play the SfxFactory sound sfxId (no limit a frame until the caller sets one).</summary>
        public MetaSound2D CreateMetaSound2D(int sfxId)
        {
            MetaSound2D meta = new MetaSound2D();
            meta.sfxId = sfxId;
            return meta;
        }

        /// <summary>A behaviour's data: the BehaviorFactory class behaviorId, with its numbers.</summary>
        public MetaBehavior CreateMetaBehavior(int behaviorId, float[] @params)
        {
            MetaBehavior meta = new MetaBehavior();
            meta.instanceType = behaviorId;
            meta.@params = @params;
            return meta;
        }

        /// <summary>A level read from its data (LevelXML): &lt;level name="..." waves="N" /&gt;.</summary>
        public MetaLevel CreateMetaLevel(string xml, Game context)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XmlElement level = doc.DocumentElement;
            MetaLevel meta = new MetaLevel();
            meta.Init(null, context);
            meta.name = level.GetAttribute("name");
            meta.nbWaves = int.Parse(level.GetAttribute("waves"));
            return meta;
        }
    }
}
