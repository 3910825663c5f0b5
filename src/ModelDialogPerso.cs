/*
 * Describes a dialogue character: its id, a portrait frame, a speech sound id and a name text id
 * that nameStr resolves through TextFactory.
 */
using System;

[Serializable]
public class ModelDialogPerso : ModelObject
{
	private int _framePerso;

	private int _nameId;

	private int _sfxSpeech = -1;

	public ModelDialogPerso(int id, int framePerso, int sfxSpeech):base(id)
	{
		_framePerso = framePerso;
		_nameId = nameId;
		_sfxSpeech = sfxSpeech;
	}

	public virtual string nameStr {
		get {
			// The name is fetched from TextFactory on every read, not cached.
			return TextFactory.getinstance().GetMsg(_nameId);
		}
	}

	public virtual int framePerso {
		get {
			return _framePerso;
		}
	}

	public virtual bool framePersoNull {
		get {
			return _framePerso == 6;
		}
	}

	public virtual int nameId {
		get {
			return _nameId;
		}
	}

	public virtual int sfxSpeech {
		get {
			return _sfxSpeech;
		}
	}
}
