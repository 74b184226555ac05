using UnityEngine;

// Oculta los bloques de la cara de la torre que no ve la camara
public class TowerOclusionCulling : MonoBehaviour {

	// Grados a cada lado de la camara que quedan visibles
	public float visibleAngle = 100f;

	void LateUpdate () {
		doOclusionCulling(false);
	}

	// force: vuelve a mostrar u ocultar todos los bloques aunque no hayan cambiado
	public void doOclusionCulling (bool force) {
		TowerControll tower = GetComponent<TowerControll>();
		if (tower.blockGrid == null || Camera.main == null) {
			return;
		}
		Vector3 toCamera = Camera.main.transform.position;
		toCamera.y = 0;
		for (int r = 0; r < tower.getRen(); r++) {
			for (int c = 0; c < tower.getCol(); c++) {
				Block block = tower.blockGrid[r, c].GetComponent<Block>();
				Vector3 side = block.blockMesh.position;
				side.y = 0;
				bool hide = Vector3.Angle(side, toCamera) > visibleAngle;
				if (force || hide != block.ocluded) {
					block.ocluded = hide;
					if (hide) {
						block.blockMesh.gameObject.SetActive(false);
					} else {
						block.showBlock();
					}
				}
			}
		}
	}
}
