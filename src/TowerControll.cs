using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;

public partial class TowerControll : MonoBehaviour {

	// Codigo usado para acumular acciones positivas realizadas por el jugador
	private int emptyBlocksCoolDownCounter = 0;

	// Arreglo de prefabs de los personajes a animar durante el juego
	public Transform[] NpcCharsPrefabs;
	
	// Otro arreglo de numeros que ilustran los personajes durante el juego.
	public Transform[] NpcChars;
	
	// Arreglo que contiene los personajes que se usaran como animacion de victoria
	public Transform[] NpcWinners;
	
	// Numero del personaje animación de victoria actual
	private int actualWinner=0;
	
	// Personaje animado por la corona
	[HideInInspector]
	public Transform npcChar;
	
	// Instacia de la animacion de la corona
	public Transform crownInstance=null;
	
	// El prefab de la corona
	public Transform[] gajos;
	
	// Codigo para manejar la presencia de ornamentos
	private int ornamentFrecuency=0;
	
	// Arrglo a almacenar los cubos seleccionados por el jugador
	private ArrayList selectedBlocks;
	
	// Arreglo para almacenar las llamadas al efecto visual colateral de generar la explosión en cadena (al seleccionar una flecha)
	private ArrayList colateralVFXBlocks;
	
	// Codigo para almacenar bloques que parpadean
	private ArrayList blinkingBlocks;

	// Codigo para manejar bloque seleccionado
	private GameObject lastSelectedBlock=null;
	
	// El grid de juego, un arreglo de de dos dimensiones de bloques
	public GameObject[,] blockGrid;  // GRID OF BLOCKS

	// Indice para manejar el nivel de la escala de audio a reproducir
	private int audioScaleIndex;
	
	// Efecto visual de selección de bloque
	public Transform selectParticle;
	
	// Efecto visual de cancelacion de seleccion de bloque
	public Transform unSelectParticle;
	
	// Efecto visual de desencadenar explosiones en cadena
	public Transform chainParticle; // EXPLOSION EFFECT EXTRA
	
	// Efecto visual de intercambio o movimiento de bloques (el primer paso al seleccionar una flecha)
	public Transform swapParticle;  // EFFECT OF SWAPPING

	// Codigo para animar la salud de la torre en modo "defender"
	[HideInInspector]
	public int actualTowerHealt;

	// Arreglo con todos los materiales asignados por nivel
	public Material[] materials;
	
	// Material estatico de juego
	public Material staticMaterial;

	// Codigo para detener acciones durante el final del juego
	[HideInInspector]
	public bool endSecuence;
	
	// Codigo para manejar la falta de jugadas en "conquistar"
	private int noPlayCounter = 0;

	// Todos los bloques al iniciar el juego
	public List<Transform> initialBlockList;    // ALL BLOCKS AT THE INITIAL STATE, EVEN THE UNREMOVABLE
	
	// Los bloques que no se pueden mover o remover durante todo el juego
	public List<Transform> remanentBlockList;	// UNREMOVABLE BLOCKS
	
	// Codigo para mostrar textos al centro de la pantalla
	public VanishingLabel comboLabel; // ALERT BLOCK

	// Efecto visual de selección alterno para flechas
	public Transform selectionPrefab;
	
	// Codigo para iniciar secuencia de desastre al final del nivel en "defender"
	char dir = 'z';
	int lastSelectionHigerColumn;
	int lastSelectionHigerRenglon;
	
	// Conteo de bloques destruidos por el jugador
	[HideInInspector]
	public int totalBlocksDestroyed;
	
	// Prefab del carrete en donde se maniobran los rebotadores del bloque nebuloso
	public Transform reel;
	
	// Arreglo de pefabs de estados, figurillas o formaciones de premios como dulces. Asignados en el editor
	public Transform[] emptyBlocks; // A REWARD CAN BE A CANDY OR A ROBOT

	// Codigo para manejar los contadores de ciertos cuadros que puede aparecer en el centro del reel
	private ArrayList conditionList;	// RECORD OF BLOCKS TO REMOVE ON CONQUEST MODE
	
	// Prefab de burbuja para aplicar estados y atacar ciertos personajes en el juego
	public Transform bubblePrefab;
	
	// Codigo para manejar los personajes burbuja
	private ArrayList bubbleList;
	
	// Codigo para manejar personajes burbuja
	private int bubbleCounter;
	
	// Codigo para manejar una rebote en el reel
	public Transform ballPrefab;
	
	// Codigo para manejar cantidad de personajes de tipo bola en el main scene
	private int ballCounter;
	
	// Codigo para mostrar calaveras de hielo en la escena
	public Transform icePrefab;
	
	// Codigo para manejar la cantidd de personajes de tipo calavera de hielo en la escena
	private int iceCounter;
	
	// Codigo para manejar el arreglo con todas las calaveras de hielo en la escena
	private ArrayList iceList;
	
	// Prefab para codificar personajes que generan calaveras de hielo sin importar su estado
	public Transform iceGeneratorPrefab;
	
	// Codigo para manejar la cantidad de personajes con jaulas presentes durante el escena
	public Transform jailPrefab;
	
	// Codigo del prisionero para movimiento horizontal
	private int jailCounter;
	
	// Codigo para lidiar con la posibilidad de que los personajes lego y legoColor causen estados diferentes a sus formas nativas
	public Transform legoPrefab;
	
	// Codigo para controlar la cantidad m{axima de personajes lego durante la escena de juego
	private int legoCounter;
	
	// Codigo para determinar la cantidad maxima de personajes colorLego durante la escena de juego
	public Transform colorLegoPrefab;
	
	// Codigo para Controlar la cantidad maxima de personajes colorLego durante la escena de juego
	private int colorLegoCounter;
	
	// Codigo para Cotrolar los prisioneros en modo defender
	public Transform prisonerPrefab;
	
	// Codigo para controlar personajes prisioneros, los que generan comida para el tigre
	private int prisonerCounter;
	
	// Codigo para controlar alcancias
	public Transform moneyBoxPrefab;
	
	// Codigo para controlar cantidad maxima de alcancias en escena de juego
	private int moneyBoxCounter;
	
	// Codigo para manejar los restos de los power-ups en un reel de victoria
	public Transform bbombPrefab;
	
	// Codigo para manejar la cantidad de personajes burbuja a generar al distorcionar un reel al final del nivel  (sin equivalente en el reel)
	private int bbombCounter;
	
	// Codigo para manejar el cambio de estado en los personajes 
	public Transform bchameleonPrefab;
	
	// Codigo para saber la cantidad de veces que aparece un personaje am{ebas en el modo defender
	private int bchameleonCounter;
	
	// Codigo para indicar la cantidad de bloques amebas a romper
	public Transform randBlockPrefab;
	
	// Codigo indicador de cuantos personajes rebote generatr en el reel
	private int randBlockCounter;
	
	public Transform randObjectPrefab;
	
	private int randObjectCounter;
	
	public Transform toasterPrefab;
	
	private int toasterCounter;
	
	public Transform voodieJailPrefab;
	
	private int voodieJailCounter;
	
	public Transform sewingMachinePrefab;
	
	private int sewingMachineCounter;
	
	public Transform sandClockPrefab;
	
	private int sandClockCounter;
	
	public Transform secuencerPrefab;
	
	private ArrayList secuencerList;
	
	private int secuencerCounter;
	
	public Transform randomSecuencerPrefab;
	
	private ArrayList randomSecuencerList;
	
	private int randomSecuencerCounter;
	
	public Transform magnetPrefab;
	
	private int magnetCounter;
	
	public Transform matcherPrefab;
	
	private ArrayList matcherList;
	
	private int matcherCounter;
	
	public Transform poolColorPrefab;
	
	private int poolColorCounter;
	
	public Transform pool8Prefab;
	
	private int pool8Counter;

	public Transform ballonPrefab;
	
	private int ballonCounter;
	
	public Transform ballonGeneratorPrefab;
	
	private ArrayList ballonGeneratorList;
	
	public Transform voodieBallonPrefab;
	
	private int voodieBallonCounter;
	
	public Transform voodieBallonGeneratorPrefab;
	
	private ArrayList voodieBallonGeneratorList;
	
	public Transform laserAutoPrefab;
	public Transform laserAutoPrefabV;
	
	private int laserAutoTimeLimit = 3;
	
	private ArrayList laserAutoList;
	
	public Transform laserManualPrefab;
	
	public Transform laserManualPrefabV;
	
	private int laserManualCounter = 3;
	
	private int laserManualTimeLimit = 3;
	
	private ArrayList laserManualList;

	public Transform randBObjectPrefab;
	
	private int randBObjectCounter;
	
	public Transform flyingVoodiePrefab;
	
	private ArrayList flyingVoodieList;
	
	private int flyingVoodieCounter;
	
	public ArrayList flyingVoodieSpawnCondition;
	
	private int flyingVoodieSpawnRate;
	
	public Transform ringSwapperLeftPrefab;
	public Transform ringSwapperRightPrefab;
	
	private ArrayList ringSwapperList;
	
	private int pup1Counter;
	
	private int pup2Counter;
	
	private int pup3Counter;
	
	public Transform rewardPrefab;
	
	private int rewardCounter;
	
	public Transform blockGeneratorPrefab;
	
	public Transform blockEaterPrefab;
	public Transform blockEaterPrefabBodyA;
	public Transform blockEaterPrefabBodyB;
	public Transform blockEaterPrefabBodyC;
	public Transform blockEaterPrefabBodyD;
	
	private ArrayList blockEaterList;
	
	private ArrayList blockEaterBodyList;
	
	public Transform molePrefab;
	
	private ArrayList moleList;
	
	private int moleCounter;
	
	public Transform clamPrefab;
	
	private ArrayList clamList;
	
	private int clamCounter;
	
	public Transform targetPrefab;
	
	private ArrayList targetList;
	
	private int targetCounter;
	
	public Transform jellyPrefab;
	
	private int jellyCounter;
	
	private ArrayList jellyList;
	
	public Transform ufoPrefab;
	
	private int ufoCounter;
	
	public Transform curtainPrefab;
	
	private ArrayList curtainList;
	
	private int curtainCounter;
	
	public Transform honeyCombPrefab;
	
	private int honeyCombCounter;
	
	public Transform lightSeriePrefab;
	
	private int lightSerieCounter;
	
	public Transform[] blockPowerUps;
	
	[HideInInspector]
	public int hSelectSize = 1;
	
	[HideInInspector]
	public int vSelectSize = 1;
	
	[HideInInspector]
	public int minSelectSize=0;
	
	[HideInInspector]
	public int maxSelectSize=0;
	
	[HideInInspector]
	public int minSelectCol = 0;
	
	[HideInInspector]
	public int maxSelectCol = 0;
	
	private int findColumnCounter;
	
	private bool decalReplasementOnTheGo = false;
	
	private int targetColor;
	
	public Transform voodieSpawnPoint;
	
	private ArrayList voodiesSpawnPointsList;
	
	[HideInInspector]
	public bool extraMovePrisonerPatch = false;
	
	public Transform estraPowPoint1;
	
	public Transform estraPowPoint2;
	
	[HideInInspector]
	public bool silence = false;
	
	private int charCounter=0;
	
	// FORCES //
	private bool forceMatcher = false;
	private bool forceMatcher2 = false;
	[HideInInspector]
	public int lastMatch = 0;
	private int achivementPUCounter = 0;
	
	private float baseTimeValue;
	
	private int matchState = 0; // 0 Normal, 1 Flechas, 2 BArroage, 3 Hielo
	
	private ArrayList fakePowSelection; // LISTA PARA ALMACENAR EL SELECT DEL POW
	
	private ArrayList originalPowSelection; // LISTA PARA ALMACENAR EL SELECT DEL POW
	
	private GameObject firstMatch; // GAMEOBJECT PARA ALMACENAR EL BLOCK SOBRE EL QUE SE OPRIMIO SELECT
	
	private bool danger = false; // TORRE EN  PELIGRO
	
	private bool isLaserReady = false; // ESTADO PARA DISPARO DEL LASER
	
	private bool comeFromAutoLaserTurn = false;
	
	private ArrayList trapBalloons;
		
	private int tryBlocks=0;
	
	[HideInInspector]
	public bool skipEndingSecuenceFlag = false;
	[HideInInspector]
	public bool skipEndingCelebrationFlag = false;
	
	private int hammerAcumulator = 0;
	
	private int tryBlocksNM = 0;
	
	private ArrayList nextMoveBlocks;
	
	void Start(){
		laserAutoTimeLimit=3;
		laserManualTimeLimit=3;

		achivementPUCounter=0;
		
		GameControll.instance.actualPoints=0;
		GameControll.instance.maxCombo=0;
		GameControll.instance.midCombo=0;
		GameControll.instance.totalCombo=0;
		
		// GUIDE FOR LOAD INITIAL POWER UP
		forceMatcher=false;
		forceMatcher2=false;
		
		lastMatch = 0;
		
		extraMovePrisonerPatch=false;
		
		voodiesSpawnPointsList = new ArrayList();
		
		loadInitialPowerUps();
		
		loadInitialBuyPowerUps();
		
		loadInfinitePowerUps();

		// Reset DB conditions
		loadDataBase();
		
		totalBlocksDestroyed=0;
		
		initialBlockList = transform.Cast<Transform>().Where(c=> c.gameObject.tag=="Block" && c.gameObject.GetComponent<Block>().color < avalibleMaterials).ToList();
		remanentBlockList = transform.Cast<Transform>().Where(c=> c.gameObject.tag=="Block" && ( c.gameObject.GetComponent<Block>().color >= avalibleMaterials )).ToList();
		
		CreateCilinder();

		selectDecals();
		
		GameControll.instance.dataBase.loadSpawners();
		
		if(GameControll.instance.dataBase.charSpawners!=null)
			if(GameControll.instance.dataBase.charSpawners.Length!=0)
				GameControll.instance.updateWaves(GameControll.instance.dataBase.charSpawners.Length);
		
		// SPAWN CHARACTERS
		if(GameControll.instance.typeGameplay==GameControll.gamplayType.Conquer)
			spawnCharsWall();
		else
			spawnCharsFloor();
		
		GameControll.instance.initTime = Time.time;
		
		GameControll.instance.startTimer();
		
		GameControll.instance.leftChars = GameControll.instance.numChars;
		
		NpcWinners = new Transform[GameControll.instance.numChars];

		StartCoroutine(initCoroutine());

		// SLOW MOTION DEBUGGER
		if(PlayerPrefs.GetInt("slow")==0){
			baseTimeValue=1f;
		}else
		{
			float time = PlayerPrefs.GetFloat("slowValue");
			
			if(time<=0){
				time = 0.5f;
			}
		
			baseTimeValue=time;
		}

		Time.timeScale=baseTimeValue;
		
		GameControll.instance.actualRunChallengeCounter=0;
	}
	
	IEnumerator initCoroutine(){
		
		GameControll.instance.cameraControll.gameHuds.alphaBackground.gameObject.SetActive(true);
		GameControll.instance.cameraControll.gameHuds.windowConditionEnter();
		
		GameControll.instance.cameraControll.autoRotateTower(360f,GameControll.instance.delayIntroGame,1);
		
		yield return new WaitForSeconds(GameControll.instance.delayIntroGame);
		
		GameControll.instance.cameraControll.gameHuds.windowConditionOut();
		
		yield return new WaitForSeconds(GameControll.instance.cameraControll.gameHuds.introConditionTime);
		
		if(GameControll.instance.infinitePUAvailable() || GameControll.instance.tutorialPUAvailable()|| GameControll.instance.boosterAvailable()){
			GameControll.instance.cameraControll.gameHuds.showInfinitePUs();
			yield return new WaitForSeconds(2f);
		}
		
		GameControll.instance.cameraControll.gameHuds.gameTutorial.showTutorialDefend();
		
		GameControll.instance.cameraControll.gameHuds.alphaBackground.gameObject.SetActive(false);
		
		if(GameControll.instance.gameTutorial.disableTutorial)
		{
			GameControll.instance.cameraControll.gameHuds.tigerControl.playCheers();
		}

		GameControll.instance.numCombo = 0;
		
		if(GameControll.instance.typeGameplay==GameControll.gamplayType.Conquer){
			StartCoroutine(findNpcsNextMoveCoroutine());
			
			if(GameControll.instance.level == GameControll.instance.maxLevel){
				SQLiteQueriesClass.setStatusLevel(6,GameControll.instance.level); // STAR LUCK
			}
		}
		
		GameControll.instance.GA_levelPlayed();

		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine(helpSystem());
	}
	
	
	IEnumerator touchCoolDownCoroutine(int numBlocks){
		
		touchCoolDown = false;
		
		yield return new WaitForSeconds( numBlocks * GameControll.instance.timeForBlockFall);
		
		if(emptyBlocksCoolDownCounter!=0)
		{
			yield return new WaitForSeconds( emptyBlocksCoolDownCounter * GameControll.instance.timeForBlockFall);
			emptyBlocksCoolDownCounter=0;
		}
		
		touchCoolDown = true;
		
		startDecalReplasement();

		StartCoroutine(middleTurnProcess());
		
		releaseTrapBallons ();
	}
	
	IEnumerator touchCoolDownBySecondsCoroutine(float timeInSeconds){
		
		touchCoolDown = false;
		
		yield return new WaitForSeconds(timeInSeconds);
		
		if(emptyBlocksCoolDownCounter!=0){
			yield return new WaitForSeconds( emptyBlocksCoolDownCounter * GameControll.instance.timeForBlockFall);
			emptyBlocksCoolDownCounter=0;
		}
		
		touchCoolDown = true;
		
		startDecalReplasement();
		
		StartCoroutine(middleTurnProcess());
		
		releaseTrapBallons ();
	}
	
	public bool getTouchCoolDown(){
		return touchCoolDown;
	}
	
	public int getMinCombinationForArrows(){
		return minCombinationForArrows;
	}
	
	public int getMinCombinationForBombs(){
		return minCombinationForBombs;
	}
	
	public int getMinCombinationForFireworks(){
		return minCombinationForFireworks;
	}

	void Update () {

		if(GameControll.instance.stop){
			
			if(!GameControll.instance.dataBase.looseConditionsAchived() && GameControll.instance.dataBase.winConditionsAchived())
            {
                winSecuence();
			}else{
				
				if(GameControll.instance.dataBase.winConditionsAchived()){
					winSecuence();
				}else{
					if(GameControll.instance.cameraControll.gameHuds.shield.gameObject.activeSelf){
						 GameControll.instance.initialPU3=0;
						 GameControll.instance.cameraControll.gameHuds.shield.gameObject.SetActive(false);
						 
						 Camera.main.gameObject.GetComponent<ShieldBehaviour>().enabled=true;
						 
						 AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.shield,GameControll.instance.soundControll.transform.position);
						
						GameControll.instance.towerControll.addExtraMoves();
						
						GameControll.instance.towerControll.normalizeBombsBy(5); // NORMALIZE BOMBS
						
						GameControll.instance.towerControll.addPool8Chance();
						
						GameControll.instance.towerControll.addVoodieBallonChance();

						GameControll.instance.towerControll.getDownNpcsBy(5); // MOVE NPCS

					}else{
					
						if(GameControll.instance.dataBase.canGetExtraMoves()){
							requestExtraMoves();
						}else{
							looseSecuence();
						}
					}
				}
			}
		}
	}

	void loadDataBase(){
		
		int i,j;
		
		if(GameControll.instance.typeGameplay==GameControll.gamplayType.Conquer)
		{
			avalibleMaterials = (int) GameControll.instance.dataBase.getDataForLevelConquer("avalibleMaterials");
			minimunNumBlockSelection = (int) GameControll.instance.dataBase.getDataForLevelConquer("minimunNumBlockSelection");
			ornamentFrecuency = (int) GameControll.instance.dataBase.getDataForLevelConquer("ornamentFrecuency");
			ren = (int) GameControll.instance.dataBase.getDataForLevelConquer("ren");
			col = (int) GameControll.instance.dataBase.getDataForLevelConquer("col");
			
			for(i=0;i<avalibleMaterials;i++){
				j = (int) GameControll.instance.dataBase.getDataForLevelConquer("c" + (i+1));
				GameControll.instance.dataBase.setWinCondition("color" + (i+1),j);
			}
			
			j = (int) GameControll.instance.dataBase.getDataForLevelConquer("bubbles");
			GameControll.instance.dataBase.setWinCondition("bubbles",j);

		}else{
			// DEFEND FOR LEVEL //
			avalibleMaterials = (int) GameControll.instance.dataBase.getDataForLevelDefend("avalibleMaterials");
			minimunNumBlockSelection = (int) GameControll.instance.dataBase.getDataForLevelDefend("minimunNumBlockSelection");
			ornamentFrecuency = (int) GameControll.instance.dataBase.getDataForLevelDefend("ornamentFrecuency");
			ren = (int) GameControll.instance.dataBase.getDataForLevelDefend("ren");
			col = (int) GameControll.instance.dataBase.getDataForLevelDefend("col");
			actualTowerHealt = (int) GameControll.instance.dataBase.getDataForLevelDefend("towerHealt");
			
			// LOAD PLAYMODE
			GameControll.instance.arcadeMode = (int)GameControll.instance.dataBase.getTemplateData("arcade");
			if(GameControll.instance.arcadeMode>2)
				GameControll.instance.arcadeMode=0;
			
			if(GameControll.instance.arcadeMode==0){
				GameControll.instance.dataBase.loadWinConditions();
				
			}else{
				GameControll.instance.dataBase.resetConditions();
				
				GameControll.instance.dataBase.loadArcadeFrecuency();
			}
			
			// DEFEND FOR SPAWNERS //
			bubbleList = new ArrayList();
			bubbleCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("bubbles");
			
			curtainList = new ArrayList();
			curtainCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("curtains");
			
			GameControll.instance.dataBase.setFrecuencyCondition("balls",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("balls"));
			ballCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("balls");
			
			moleCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("moles");
			
			GameControll.instance.dataBase.setFrecuencyCondition("clams",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("clams"));
			clamCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("clams");
			
			GameControll.instance.dataBase.setFrecuencyCondition("targets",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("targets"));
			targetCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("targets");
			
			jellyCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("jellys");	
			
			GameControll.instance.dataBase.setFrecuencyCondition("ufos",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("ufos"));
			ufoCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("ufos");	
			
			honeyCombCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("honeyCombs");
			lightSerieCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("lightSeries");
			
			iceCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("ices");
			
			jailCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("jails");
			
			legoCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("legos");
			colorLegoCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("colorLegos");
			
			ballonCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("ballons");
			
			voodieBallonCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("voodieBallons");
			
			laserManualCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("laserManuals");
			
			GameControll.instance.dataBase.setFrecuencyCondition("prisoners",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("prisoners"));
			prisonerCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("prisoners");
			
			GameControll.instance.dataBase.setFrecuencyCondition("moneyBoxs",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("moneyBoxs"));
			moneyBoxCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("moneyBoxs");
			
			GameControll.instance.dataBase.setFrecuencyCondition("bbombs",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("bbombs"));
			bbombCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("bbombs");
			GameControll.instance.dataBase.setLooseCondition("bbombs",1);
			
			GameControll.instance.dataBase.setFrecuencyCondition("bchameleons",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("bchameleons"));
			bchameleonCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("bchameleons");
			
			GameControll.instance.dataBase.setFrecuencyCondition("randBlocks",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("randBlocks"));
			randBlockCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("randBlocks");
			
			GameControll.instance.dataBase.setFrecuencyCondition("randObjects",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("randObjects"));
			randObjectCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("randObjects");

			toasterCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("toasters");
			
			GameControll.instance.dataBase.setFrecuencyCondition("voodieJails",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("voodieJails"));
			voodieJailCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("voodieJails");
			
			GameControll.instance.dataBase.setFrecuencyCondition("sewingMachines",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("sewingMachines"));
			sewingMachineCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("sewingMachines");
			
			GameControll.instance.dataBase.setFrecuencyCondition("sandClocks",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("sandClocks"));
			sandClockCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("sandClocks");
			
			GameControll.instance.dataBase.setFrecuencyCondition("secuencers",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("secuencers"));
			secuencerCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("secuencers");
			
			GameControll.instance.dataBase.setFrecuencyCondition("randomSecuencers",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("RandomSecuencers"));
			randomSecuencerCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("randomSecuencers");
			
			GameControll.instance.dataBase.setFrecuencyCondition("magnets",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("magnets"));
			magnetCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("magnets");
			
			GameControll.instance.dataBase.setFrecuencyCondition("matchers",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("matchers"));
			matcherCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("matchers");
			
			GameControll.instance.dataBase.setFrecuencyCondition("poolColors",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("poolColors"));
			poolColorCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("poolColors");
			
			GameControll.instance.dataBase.setFrecuencyCondition("pool8s",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("pool8s"));
			pool8Counter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("pool8s");
			GameControll.instance.dataBase.setLooseCondition("pool8s",1);
			
			if(GameControll.instance.arcadeMode==1){
				GameControll.instance.dataBase.setLooseCondition("moves",2147483547);
				
				GameControll.instance.cameraControll.gameHuds.disableMovesLabel();
			}else{
				
				if(GameControll.instance.maxLevel>0 || GameControll.instance.specialEvent || GameControll.instance.dlcMap){
					GameControll.instance.dataBase.setLooseCondition("moves",(int) GameControll.instance.dataBase.getDataForLevelDefend("moves"));
				}else{
					GameControll.instance.dataBase.setLooseCondition("moves",2147483547);
				
					GameControll.instance.cameraControll.gameHuds.disableMovesLabel();
				}
			}
			
			GameControll.instance.cameraControll.gameHuds.setConditions();

			GameControll.instance.cameraControll.gameHuds.baseMoves = (int)GameControll.instance.dataBase.looseConditions["moves"];
			
			if(GameControll.instance.initialPU2>0){
				GameControll.instance.dataBase.looseConditions["moves"]=(int)GameControll.instance.dataBase.looseConditions["moves"]+5;
				GameControll.instance.initialBooster2=true;
			}
			
			GameControll.instance.initialPU2 = 0;
			
			GameControll.instance.dataBase.setLooseCondition("voodieBallons",1);
			
			GameControll.instance.dataBase.setFrecuencyCondition("randBObjects",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("randBObjects"));
			randBObjectCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("randBObjects");
			
			flyingVoodieList = new ArrayList();
			flyingVoodieSpawnCondition = new ArrayList();

			flyingVoodieCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("flyingVoodies");

			int temp = (int)GameControll.instance.dataBase.getTemplateData("flyingVoodieSpawnCondition1");
			if(temp>0)
				flyingVoodieSpawnCondition.Add(temp);

			temp = (int)GameControll.instance.dataBase.getTemplateData("flyingVoodieSpawnCondition2");
			if(temp>0)
				flyingVoodieSpawnCondition.Add(temp);

			temp = (int)GameControll.instance.dataBase.getTemplateData("flyingVoodieSpawnCondition3");
			if(temp>0)
				flyingVoodieSpawnCondition.Add(temp);

			flyingVoodieSpawnRate = (int) GameControll.instance.dataBase.getTemplateMetaData("flyingVoodieSpawnRate");
			
			// PUP 1
			if(GameControll.instance.initialPU1>0){
				GameControll.instance.initialBooster1 = true;				
			}
			
			GameControll.instance.dataBase.setFrecuencyCondition("pup1",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("pup1"));
			pup1Counter =  GameControll.instance.initialPU1 + (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("pup1");
			if(pup1Counter<=0)
				pup1Counter =  GameControll.instance.initialPU1;
			
			GameControll.instance.dataBase.setFrecuencyCondition("pup2",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("pup2"));
			pup2Counter =  GameControll.instance.initialPU1 + (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("pup2");
			if(pup2Counter<=0)
				pup2Counter =  GameControll.instance.initialPU1;
			
			GameControll.instance.initialPU1 = 0;
			 
			GameControll.instance.dataBase.setFrecuencyCondition("pup3",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("pup3"));
			pup3Counter =  GameControll.instance.initialPU3 + (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("pup3");
			if(pup3Counter<=0)
				pup3Counter =  GameControll.instance.initialPU1;

			if(GameControll.instance.initialPU3>0){
				GameControll.instance.cameraControll.gameHuds.shield.gameObject.SetActive(true);
				
				GameControll.instance.initialBooster3 = true;
			}
			
			GameControll.instance.initialPU3 = 0;
			
			GameControll.instance.dataBase.setFrecuencyCondition("rewards",(int) GameControll.instance.dataBase.getFrecuencyConditionForLevelDefend("rewards"));
			rewardCounter = (int) GameControll.instance.dataBase.getInitialConditionForLevelDefend("rewards");
		}
	}
}
