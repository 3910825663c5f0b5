using System;

namespace Dalmeno
{
    /// <summary>
    /// One save slot's progress. FileManager makes it through the GameProgressFactory, reads it
    /// from its slot's saved string with Decode, or Clears it when the slot holds no save (isEmpty).
    /// The game's subclass holds the fields and their format.
    /// </summary>
    [Serializable]
    public class GameProgress
    {
        public bool isEmpty = true;

        public virtual void Init()
        {
        }

        public virtual void Destroy()
        {
        }

        /// <summary>Back to a new game's progress: the slot counts as empty again.</summary>
        public virtual void Clear()
        {
            isEmpty = true;
        }

        public virtual string Encode()
        {
            return string.Empty;
        }

        public virtual void Decode(string s)
        {
        }
    }
}
