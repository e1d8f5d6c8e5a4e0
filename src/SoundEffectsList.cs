/// <summary>
/// Empty serializable class. When the stub AddComponent creates a component, a public field of this
/// type that is still null gets a fresh instance.
/// </summary>
[System.Serializable]
public class SoundEffectsList {
}
