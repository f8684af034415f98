// Stand-in for the GUI kit: the controls' visibility only; the host calls OnClick.
using UnityEngine;

public class dfControl : MonoBehaviour {
	public bool IsVisible = true;
}

public class dfPanel : dfControl {
}

public class dfButton : dfControl {
}

public class dfMouseEventArgs {
}
