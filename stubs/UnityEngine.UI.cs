// Stand-in for Unity's UI module, which PlayerData imports.
namespace UnityEngine.UI;

public class Text { }
