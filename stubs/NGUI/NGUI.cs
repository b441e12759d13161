// Stand-in for NGUI, the UI asset of this game that no registry serves: widgets keep what they
// are set to (there is no renderer). A click is NGUI sending OnClick, and OnPress(true) then
// OnPress(false), by SendMessage to the object clicked; the host does the same.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public Color color = Color.white;
}

public class UISprite : UIWidget {
	public string spriteName;
	public float fillAmount = 1f;
}

public class UILabel : UIWidget {
	public string text;
}

public class UIGrid : MonoBehaviour {
}

public class UIScrollBar : MonoBehaviour {
	public float value;
}

public class UIPanel : MonoBehaviour {
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.Clipped;
}

public class UIDrawCall {
	public enum Clipping { None, Clipped }
}

public static class NGUITools {
	/// <summary>Instantiates prefab as a child of parent; the copy's fields point into the copy.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject child = (GameObject)Object.Instantiate(prefab);
		child.transform.parent = parent.transform;
		return child;
	}
}
