using System.Collections;
using UnityEngine;

public partial class GameTutorial : MonoBehaviour {

	// Siguiente paso del tutorial del nivel: el dialogo "nivel_paso" y los bloques marcados; sin dialogo el tutorial termina
	public void showTutorialDefend() {

		// Cleared first, so the previous step's marks go away even when this call ends the
		// tutorial.
		cleanTutorialDefend();

		Hashtable dialogs = GameControll.instance.dataBase.tutorialWoolyDialogBase;
		string key = GameControll.instance.level + "_" + tutorialIndex;

		// Any failed check sets disableTutorial, so every later call returns here at once.
		if (disableTutorial || GameControll.instance.level != GameControll.instance.maxLevel || GameControll.instance.specialEvent || GameControll.instance.dlcMap || dialogs == null || !dialogs.ContainsKey(key)) {
			disableTutorial = true;
			return;
		}

		showDialogWindow(false, dialogs[key] as string, "left");
		tutorialDefend(tutorialIndex);
		tutorialIndex++;
	}

	// El tigre del dialogo se asoma por la izquierda o por la derecha
	public void chooseTigerDirection(string dir) {

		// A scale of -1 on X mirrors the tiger; any value other than "right" keeps it unmirrored.
		canvasSpineTigerDialog.localScale = new Vector3(dir == "right" ? -1f : 1f, 1f, 1f);

	}

	public Vector3 worldToUISpace(Vector3 worldPos) {

		return GameControll.instance.vfxControll.worldToUISpace(GameControll.instance.cameraControll.gameHuds.textTap.GetComponentInParent<Canvas>(), worldPos);

	}

	IEnumerator explainMapTutorialCoroutine() {

		// busy stays true for the whole 7 seconds the avatar is shown.
		busy = true;

		stopHand ();

		showAvatarOnRight ("map1", 1.5f);

		yield return new WaitForSeconds(7);

		hideAvatarOnRight ();

		busy = false;

	}
}
