// Plain stand-in for Unity's UI.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
public class Image : Component { public Sprite sprite; }
