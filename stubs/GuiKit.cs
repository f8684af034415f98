// Stand-in for the GUI kit: only the controls' visibility; the host does the kit's part of calling OnClick.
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
