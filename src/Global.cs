/*
 * Holds a static flag that outlives scene loads; hud_geral writes it in the Estudio1 scene.
 */
using UnityEngine;

public static class Global {
	public static bool amazon;

}
