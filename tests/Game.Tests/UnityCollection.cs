// Tests that touch the Unity stand-in's global state (scene, input, PlayerPrefs) run one at a time.
[CollectionDefinition("Unity", DisableParallelization = true)]
public class UnityCollection { }
