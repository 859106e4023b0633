// Stand-in for 2D Toolkit's button (a commercial plug-in that no registry serves): a small working
// replacement. The host wires it as the scene would: on release, an enabled button sends its
// message to its target; a disabled one does nothing, which is how the scenes keep their steps in
// order.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp() => targetObject.SendMessage(messageName);
}
