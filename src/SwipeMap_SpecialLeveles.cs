using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class SwipeMap_SpecialLeveles : MonoBehaviour
{
    public float factor = 0.1f;
    private float xPos;
    private float yPos;
    private int contEgg;
    private float rot;
    private float speed;
    private Vector3 storePos;

    public Scrollbar scrollVert; //! <Barra vertical del mapa
    public GameObject world; //! <Objeto Mundo
    public GameObject pos1; //! <Posición inicial de los mundos
    public GameObject botones; //! <Objeto hijo niveles
    private GameObject world1; //! <Mundo 1
    private GameObject world2; //! <Mundo 2
    private GameObject Tope1; //! <Tope 1 (Sin uso)
    private GameObject Tope2; //! <Tope 2 (Sin uso)
    public GameObject SoundManager; //! <Controlador de sonidos del mapa
    public GameObject closeTab; //! <Bandera para cerrar la pestaña de ajustes/te gusta el juego
    public Camera cam; //! <Camara principal
    private float rotAnterior; //! <Rotación anterior
    private float rotActual; //! <Rotación actual

    private int currentWorld = 1; //! <Mundo acual
    private int initialLevel; //! <Nivel inicial del mapa
    private int previousWorld; //! <Mundo anterior
    private double auxDato = 1; //! <Dato auxiliar
    private int maxWorlds = 1; //! <Numero máximo de mundos permitido para la versión del juego
    private int maxLevel = 25; //! <Numero máximo de niveles en el mapa
     //! <Tamaño máximo del mapa
    private float maxSizeMap = 360;
    private int numLevels = 25; //! <Numero de niveles
    private bool band; //! <Bandera de carga inicial
    private int pos; //! <Posición Y incial
    private int grade; //! <Grado que se ha movido el mundo
    private int inicialPotition = 55; //! <Posición inicial de los niveles dentro de los mundos
    private int cont; //! <Contador de rotación del mundo
    private bool rotationWorld; //! <Bandera de rotación
    private bool clickLock; //! <Bandera para bloquear el click
    private bool bandLoadLvl = true; //! <Bandera de carga de niveles
    private bool bandLoadLvl2 = true; //! <Bandera de carga de niveles
    private bool bandLoadLvl3 = true; //! <Bandera de carga de niveles
    private bool bandLoadLvl4 = true; //! <Bandera de carga de niveles
    public int currentLevel = 1; //! <Nivel actual
    private int numLevel; //! <Numero de nivel
    private Transform levelsFromWorld; //! <Transform de los botones de nuevel
    private bool moveDown; //! <Movimiento hacia abajo
    public bool move = true; //! <Bandera de movimiento
    private bool moveUp = true; //! <Bandera de movimiento hacia arriba
    private int worldNumber;
    public UnityEngine.UI.Text tittleLevelReq; //! <Título de la ventana de conideciones de nivel
    public GameObject lvlReqWin; //! <Ventana de requisitios de nivel
    public GameObject btnLvlReq; //! <Botón de requisistos del nivel
    public Mesh bloqueado; //! <Meshes potenciales de los niveles
    public Mesh desbloqueado; //! <Meshes potenciales de los niveles
    public Mesh siguiente; //! <Meshes potenciales de los niveles
    public Mesh bonus; //! <Meshes potenciales de los niveles
    private List<string> niveles = new List<string>(); //! <Lista de niveles en el mapa
    private Dictionary<int, int> levels = new Dictionary<int, int>(); //! <Diccionario con los niveles y su grado  //(clave, grado)
    private int ValueFactor = 36;
    private int levelMaxPlayed;   //! <Nivel maximo jugado
    private int previousLevel; //! <Nivel anterior
    private float scrollFactor = 0.0085f; //! <Valor del scroll
    public GameObject portrait; //! <Imagen de WBoy actual
    private int[] BackGroundOder = new int[] { 0, 0, 1, 0, 0, 2, 3, 4, 5, 6, 7, 8, 9, 0, 10, 11 }; //! Array con el orden de los backgrounds
    private int portraitPos; //! <Posición de WBoy
    private bool portraitBand; //! <Bandera de desahbiliatción de WBoy
    private Vector3 initialRotation; //! <Rotación inicial del mapa al abrir el nivel
    private bool bandRotateScroll; //! <Bandera de rotación por Scroll
    private float lastScrollPos; //! <Ultima posición del scroll
    private int lastLevelPlayed; //! <Ultimo nivel jugado
    private bool IsItTheNextWorldTop; //! <Siguiente mundo activo Top
    private int WorldBackgroundTop; //! <Posición del siguiente mundo activo Top
    private bool IsItTheNextWorldBottom; //! <Siguiente mundo activo Bottom
    private int WorldBackgroundBottom; //! <Posición del siguiente mundo activo Bottom
    private float DecendingGrades; //! <Descenso de grados
    public Image backgroundRenderer; //! <Renderer del Background
    private bool AlreadyPlayEntryAnimation; //! <Ya se reprodujo la animación de entrada
    private Sprite backImage; //! <Imagen de fondo
    private int lastVisitedWorld; //! <Ultimo mundo en el que el jugador se encuentra
    public GameObject GiftMarker; //! <Objeto de controlador de regalo

    private List<int> stars = new List<int>(); //! <Lista para estrellas ganadas
    private Vector3 WorldPos1; //! <Posición del mundo 1
    private Quaternion WorldRot1; //! <Rotación del mundo 1
    private Vector3 WorldPos2; //! <Posición del mundo 2
    private Quaternion WorldRot2; //! <Rotación del mundo 2
    private int NumerOfPlayableWorlds = 16; //! <Numero de mundos jugables
    private int NumerOfWorldsParts = 1; //! <Numero de partes de los mundos
    private string lastWorldPart = "02"; //! <Ultima parte de los mundos
    private int worldRepeatControl = 32; //! <control para la repetición de mundos
    private bool paraArriba = true; //! <Dirección del movimiento del mapa

	void Start () {

        GameControll.instance.dlcMap = true;


        speed = 1f;
        storePos = world.transform.eulerAngles;

        currentLevel = SqlQuery.getMaxLevelDLC();

        levelMaxPlayed = currentLevel;

        if (currentLevel == 0)
            currentLevel = 1;

        world1 = new GameObject();
        world2 = new GameObject();

        int auxiliar = currentWorld + 1;

        world1 = (GameObject)Instantiate(Resources.Load("World_DLC_0" + currentWorld));
        world2 = (GameObject)Instantiate(Resources.Load("World_DLC_0" + auxiliar));

        world1.transform.SetParent(world.transform);
        world2.transform.SetParent(world.transform);

        world1.transform.localScale = new Vector3(1, 1, 1);
        world2.transform.localScale = new Vector3(1, 1, 1);

        world1.transform.localPosition = pos1.transform.localPosition;
        world2.transform.localPosition = pos1.transform.localPosition;

        world2.transform.Rotate(new Vector3((int)world2.transform.localRotation.x, world2.transform.localRotation.y, world2.transform.localRotation.z + 1));

        previousLevel = currentLevel; //Carga el nivel

        initialLevel = currentLevel;

        worldNumber = worldNumberReturn(currentLevel); // guarda el número del mundo
        previousWorld = worldNumber; //Verifica el mundo en el que se encuentra 

        int lastOnMap = worldNumberReturn(levelMaxPlayed); // Verifica en que mundo se encuentra el último nivel jugado

        if (PlayerPrefs.GetInt("DlcReward") == 0)
            GiftMarker.GetComponent<GiftBoxController>().showGift();
        else
            GiftMarker.GetComponent<GiftBoxController>().hideGift();

        initialRotation = world.transform.eulerAngles; // guarda la rotación incial de los mundos

        SaveStars(); // Guarda las estrelas obtenidas en cada nivel

        lastScrollPos = scrollVert.value; // toma el scroll como referencia
        bandRotateScroll = false; // bandera de scroll

        centerLevel(); // crgar el nivel actual

        fillNumbers(); //llenar con números el circulo

        changeIconStatus(); //cambia las imagines de icono en el mapa
	}
    /// <summary>
    /// Retorna el número del mundo
    /// </summary>
    public int getWorld(int lvl)
    {

        if (lvl >= 1 && lvl <= 13) //hardcode dependiendo del número de niveles por arco.
            return 1;
        else
            return 2;

    }
    /// <summary>
    /// Recarga el mapa
    /// </summary>
    public void reloadMap()
    {
    }
    /// <summary>
    /// Carga el nivel actual
    /// </summary>
    public void centerLevel()
    {
        if(PlayerPrefs.GetInt("levelPlayedDLC") != 0)
        {
            if(SqlQuery.getMaxLevelDLC() != 0)//tiene nivel
            {
                if(SqlQuery.getMaxLevelDLC() != PlayerPrefs.GetInt("levelPlayedDLC"))
                {
                    currentLevel = PlayerPrefs.GetInt("levelPlayedDLC");
                }
            }
            else 
            {
                
                if (PlayerPrefs.GetInt("goLevel") == 2)
                {
                    currentLevel = PlayerPrefs.GetInt("levelPlayedDLC");
                    PlayerPrefs.SetInt("goLevel", 1);
                }
                else
                {
                    currentLevel = 1; // es el primer nivel
                    PlayerPrefs.SetInt("levelPlayedDLC", 1);
                }
                
            }
        }

        float ycenter = (float)currentLevel / numLevels; // aTOMA LA POSICION EN Y DEL NIVEL EN EL QUE SE ENCUENTRA

        float auxrot = ycenter * maxSizeMap; // Calculo para toma el punto actual

        float size = currentLevel * maxSizeMap / maxLevel; // <tamaño actual de size

        scrollVert.value = size / maxSizeMap; // inicializa el scroll bar en la posicion actual

        float aux = (int)(scrollVert.value * numLevels);

        //rotacion de acuerdo al actual
        float rotation = 0; 
        rotation = (auxrot);

        int levelControl = currentLevel - 1 - (25 * worldNumber); 


        if (levelControl >= 25)
            levelControl = System.Math.Abs(levelControl - (25 * (worldNumber + 1)));

        inicialPotition = (int)((((levelControl + 1) * 14.4) - 50.4)); //toma los 14.4 grados de rotación de cada nivel

        previousLevel = currentLevel;

        Vector3 auxEuler = world.transform.eulerAngles;

        worldNumberReturn(currentLevel);

        world.transform.eulerAngles = new Vector3(rotation - 50.4f, storePos.y, storePos.z); // setea la rotación en la posición actual

        rotAnterior = rotation;
        storePos = world.transform.eulerAngles; // guarda la posición de los mundos al finalizar el centrado

		int AX_Nivel = 1; //! <Arco auxiliar
		int AX_World = 1; //! <Mundo Auxiliar
		int Work2 = 2; //! <Mundo impar auxiliar
		int lvl = maxLevel; //! <Nivel máximo
		int lv2 = 1; //! <Nivel mínimo
		string b; //! <Mundo impar auxiliar
        string d; //! <Mundo par auxiliar
        bool itsTheLastWorld = false;
        bool nextWorldEnds = false;

        int repeatingWorlds = 0;

        for (; AX_Nivel <= NumerOfPlayableWorlds; AX_Nivel++)
        {
            if(currentLevel >= numLevels - 10 && currentLevel <= numLevels) 
            {
                nextWorldEnds = true;
            }
            if (currentLevel >= lv2 && currentLevel <= lvl)
            {
                if(AX_Nivel == 1 && currentLevel >= (lvl - 10) && currentLevel <= lvl) //hardcode temporal para evitar crash cuando carga el mundo 2 x segunda vez
                {
                   Work2 = 2;
                   AX_World = 3;
                }

                b = "World_DLC_" + (AX_World < 10 ? "0" + AX_World : "" + AX_World);//World par
                d = "World_DLC_" + (Work2 < 10 ? "0" + Work2 : "" + Work2);//World Impar

                //Destroy y recreate de mundos

				//Pos 1
                WorldPos1 = world1.transform.localPosition;
                WorldRot1 = world1.transform.localRotation;

				Destroy(world1);

                if (nextWorldEnds)
                {
                    world1 = (GameObject)Instantiate(Resources.Load("WorldEnd_DLC"));
                    nextWorldEnds = false;
                }
                else
                {
                    world1 = (GameObject)Instantiate(Resources.Load(b));
                }

                world1.transform.SetParent(world.transform);

                world1.transform.localPosition = WorldPos1;
                world1.transform.localRotation = WorldRot1;

                bandLoadLvl = false;

                //Pos 2

                WorldPos2 = world2.transform.localPosition;
                WorldRot2 = world2.transform.localRotation;

                Destroy(world2);

                if (itsTheLastWorld)
                {
                    world2 = (GameObject)Instantiate(Resources.Load("World_DLC_" + NumerOfPlayableWorlds * 2));
                    itsTheLastWorld = false;
                }
                else
                {
                    world2 = (GameObject)Instantiate(Resources.Load(d));
                }

                world2.transform.SetParent(world.transform);

                world2.transform.localPosition = WorldPos2;
                world2.transform.localRotation = WorldRot2;

                bandLoadLvl2 = false;

                break;
            }
            else
            {
                lv2 = lvl + 1; // Nivel mínimo es el último + 1
                lvl = lvl + maxLevel; // El nivel máximo es este + maxLvl

                if (currentLevel >= (lvl - 6) && currentLevel <= lvl) //hardcode para evitar crash al reiniciar el mapa justo en el momento del ending y el último nivel del mapa
                    AX_World = Work2 + 3;
                else
                    AX_World += 2;

                if (currentLevel >= lv2 && currentLevel <= lv2 + 3) // si se encuentra jugando los primeros niveles del mapa evitar el crash que evita abrir los ultimos tres niveles del mapa
                {
                    Work2 = AX_World - 1; //Suma dos Y resta 1 por que va un ciclo adelantado
                }   
                else
                    Work2 += 2;

                if (AX_Nivel == NumerOfPlayableWorlds)
                {
                    if (currentLevel == ((25 * NumerOfPlayableWorlds) + 1)) // si se esta jugando el último nivel del último mundo recarga todos los mundos
                    {
                        itsTheLastWorld = true;
                    }

                    repeatingWorlds++;

                    AX_Nivel = 0;
                    Work2 = 2;
                    AX_World = 1;
                }
            }
        }
    }

    /// <summary>
    /// Inicia la rotación por botón
    /// </summary>
    public void clickRot()
    {
        rotationWorld = true;
    }

    /// <summary>
    /// Ejecucuta el movimiento del mapa por rotación de botón
    /// </summary>
    private void Update ()
    {
        if (rotationWorld)
        {
            scrollVert.value += Time.deltaTime * scrollFactor;
        }
    }

    /// <summary>
    /// Llena los botoes con los números del mapa y las estrellas obtenidas
    /// </summary>
    public void fillNumbers()
    {

        if (PlayerPrefs.GetInt("levelPlayedDLC") != 0) //Hay un nivel que se puede jugar en el primer mundo
        {

            if (SqlQuery.getMaxLevelDLC() != PlayerPrefs.GetInt("levelPlayedDLC"))
            {   //Verificar que cuadno se este jugando el nívele normal y se regrese a terminar el main no mre tome en cuenta
                currentLevel = PlayerPrefs.GetInt("levelPlayedDLC");
                previousLevel = currentLevel;

                worldNumber = worldNumberReturn(currentLevel);
            }
        }

        int control = (currentLevel - 1) - (25 * worldNumber);

        if (control >= 25)
            control = Math.Abs(control - (25 * (worldNumber + 1)));

        levelsFromWorld = botones.transform;

        int i = 0;
        string aux;

        if (currentLevel < 20)
        {
            i = control;

            for (; i < 25; i++)
            {
                Transform auxiliar = levelsFromWorld.GetChild(i);
                aux = "" + currentLevel;

                auxiliar.GetChild(0).GetComponent<TextMesh>().text = aux;

                currentLevel += 1;
            }

            currentLevel = previousLevel;

            if (currentLevel >= 2)
            {
                for (int j = control - 1; j >= 0; j--)
                {
                    Transform auxiliar = levelsFromWorld.GetChild(j);
                    currentLevel -= 1;

                    auxiliar.GetChild(0).GetComponent<TextMesh>().text = "" + currentLevel;
                }
            }
        }
        else
        {
            currentLevel = previousLevel;

            for (i = 0; i <= 12; i++)
            {
                Transform auxiliar = levelsFromWorld.GetChild(control);
                aux = "" + currentLevel;
                auxiliar.GetChild(0).GetComponent<TextMesh>().text = aux;

                currentLevel += 1;

                if (control + 1 == 25)
                    control = 0;
                else
                    control++;
            }

            currentLevel = previousLevel;

            control = (currentLevel - 1) - (25 * worldNumber);

            if (control >= 25)
                control = Math.Abs(control - (25 * (worldNumber + 1)));

            for (i = 0; i <= 12; i++)
            {
                if (control - 1 == -1)
                    control = 24;
                else
                    control -= 1;

                Transform auxiliar = levelsFromWorld.GetChild(control);

                currentLevel -= 1;

                auxiliar.GetChild(0).GetComponent<TextMesh>().text = "" + currentLevel;
            }
        }
    }

    /// <summary>
    /// Llena los datos de las estrellas ganadas por nivel
    /// </summary>
    /// <param name="child"> Hijo obtenido para fiiltrar los datos de las estrellas </param>
    public void fillStars(Transform child)
    {
        int currentAux = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);

        Transform childStars = child.GetChild(1);
        int currentStars = 0;
        if (currentAux > 0)
        {
            currentStars = stars[currentAux - 1];
        }
        else
        {
            currentStars = 0;
        }

        Transform startOne = childStars.GetChild(0).GetChild(0);
        Transform startTwo = childStars.GetChild(1).GetChild(0);
        Transform startThree = childStars.GetChild(2).GetChild(0);

        if (currentStars == 3)
        {
            if (!startOne.gameObject.activeSelf || !startTwo.gameObject.activeSelf || !startThree.gameObject.activeSelf)
            {
                startOne.gameObject.SetActive(true);
                startTwo.gameObject.SetActive(true);
                startThree.gameObject.SetActive(true);
            }
        }

        if (currentStars == 2)
        {
            if (startOne.gameObject.activeSelf || !startTwo.gameObject.activeSelf || !startThree.gameObject.activeSelf)
            {
                startOne.gameObject.SetActive(false);
                startTwo.gameObject.SetActive(true);
                startThree.gameObject.SetActive(true);
            }
        }

        if (currentStars == 1)
        {
            if (startOne.gameObject.activeSelf || startTwo.gameObject.activeSelf || !startThree.gameObject.activeSelf)
            {
                startOne.gameObject.SetActive(false);
                startTwo.gameObject.SetActive(false);
                startThree.gameObject.SetActive(true);
            }
        }

        if (currentStars == 0)
        {
            if (startOne.gameObject.activeSelf || startTwo.gameObject.activeSelf || startThree.gameObject.activeSelf)
            {
                startOne.gameObject.SetActive(false);
                startTwo.gameObject.SetActive(false);
                startThree.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Cambia las imágenes de los iconos de acuerdo al estatus del nivel
    /// </summary>
    public void changeIconStatus()
    {
        for (int i = 0; i <= 24; i++)
        {
            Transform child = levelsFromWorld.GetChild(i);
            int text = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);
            if (text == (levelMaxPlayed + 1))
            {
                child.GetComponent<MeshFilter>().mesh = siguiente;

                portrait.GetComponent<MoveOnPathDLC>().child = child;
                int world_number = worldNumberReturn(currentLevel);

                portrait.GetComponent<MoveOnPathDLC>().setLevel(child.GetChild(0).GetComponent<TextMesh>().text);
                portrait.GetComponent<MoveOnPathDLC>().setCurrent(i);

                if (text <= maxLevel)
                    portraitBand = true;
                else
                    portraitBand = false;

                cleanStars(child);

                //activar el eugen
                if (portraitBand == false)
                    portrait.SetActive(false);
                else
                    portrait.SetActive(true);


                if (PlayerPrefs.GetInt("backflvlDLC") == 1)
                {
                    portrait.GetComponent<MoveOnPathDLC>().movePortrait();
                    PlayerPrefs.SetInt("backflvlDLC", 0);
                }

                portraitPos = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);
            }
            else
            {
                if (text <= levelMaxPlayed)
                {
                    child.GetComponent<MeshFilter>().mesh = desbloqueado;

                    if (portraitBand == false)
                        portrait.SetActive(false);

                    fillStars(child);
                }
                else
                {
                    if (portraitBand == false)
                        portrait.SetActive(false);

                    child.GetComponent<MeshFilter>().mesh = bloqueado;

                    cleanStars(child);
                }


            }
        }
        portraitBand = false;
    }

    /// <summary>
    /// Limpa las estrellas
    /// </summary>
    /// <param name="child"> Hijo desde el que se filtran las estreñas </param>
    public void cleanStars(Transform child)
    {
        Transform childStars = child.GetChild(1);
        Transform startOne = childStars.GetChild(0).GetChild(0);

        if (startOne.gameObject.activeSelf)
        {
            startOne.gameObject.SetActive(false);
        }

        startOne = childStars.GetChild(1).GetChild(0);

        if (startOne.gameObject.activeSelf)
        {
            startOne.gameObject.SetActive(false);
        }

        startOne = childStars.GetChild(2).GetChild(0);

        if (startOne.gameObject.activeSelf)
        {
            startOne.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sistema de wait 
    /// </summary>
    private IEnumerator waitAsecond()
    {
        yield return new WaitForSeconds(1.0f);
    }

    /// <summary>
    /// Función para guardar las estrelas en una lista
    /// </summary>
    public void SaveStars()
    {
        for (int i = 1; i <= SqlQuery.getMaxLevelDLC (); i++)
        {
            stars.Add(SqlQuery.getStarsDLC(i));
        }
    }
    
    /// <summary>
    /// Rellenar los números para el efecto de rebote
    /// </summary>
    public void fillNumbers2()
    {

        levelsFromWorld = botones.transform;
        int i = 0;
        string aux;
        i = currentLevel - 1;
        for (; i < 25; i++)
        {
            Transform auxiliar = levelsFromWorld.GetChild(i);
            aux = "" + (i + 1);
            auxiliar.GetChild(0).GetComponent<TextMesh>().text = aux;
        }

        if (currentLevel > 2)
        {
            for (int j = 0; j < currentLevel - 1; j++)
            {
                Transform auxiliar = levelsFromWorld.GetChild(j);

                auxiliar.GetChild(0).GetComponent<TextMesh>().text = "" + (i + j + 1);
            }
        }
    }

    /// <summary>
    /// Regresar el número del mundo
    /// </summary>
    /// <param name="currentLvl"> Nivel actual </param>
    private int worldNumberReturn(int currentLvl)
    {
        int worldNumber = 0;
        int down = maxLevel + 1;
        int top = 0;
        for (int i = 0; i < NumerOfWorldsParts; i++) // número de mundos totales
        {
            if (currentLvl > top && currentLvl < down)
            {
                worldNumber = i;// el mundo al que le corresponde el nivel
                break;
            }
            else
            {
                top += maxLevel; // pasa al siguiente mundo
                down = down + maxLevel; // Pasa el siguiente mundo
            }
        }
        return worldNumber;
    }

    /// <summary>
    /// Retonrnar el número del nivel actual según el grado
    /// </summary>
    /// <param name="grade"> Grado </param>
    public int returnLevelGrade(float grade)
    {
        int levelReturn = 4;

        float currentRot = 14.4f; // Grados de un nivel
        int previousRot = 0; // Grado anterior

        for (int i = 0; i < 25; i++) // hardcode
        {
            if (grade > previousRot && grade <= currentRot) // Está en el nivel
            {
                return levelReturn;
            }
            else // incrementar el número de nivel y los grados representativos auxiliares
            {
                currentRot = currentRot + 14.4f;
                if (levelReturn == 25) // resetea el número de nivel
                    levelReturn = 0;
                levelReturn += 1; // incremnet el número de nivel
            }
        }
        return 3;
    }

    /// <summary>
    /// Retorna los grados de un objeto en eje X
    /// </summary>
    /// <param name="worldEuler"> Objeto al que se le ontendran los grados </param>
    public float gradesFromEuler (GameObject worldEuler)
	{
		if(worldEuler.transform.localEulerAngles.y == 0f)
		{
			grade = 0;
		}
		if(worldEuler.transform.localEulerAngles.y == 180f)
		{
			if(worldEuler.transform.localEulerAngles.x > 0f && worldEuler.transform.localEulerAngles.x < 90f)
			{
				grade = -180;
			}
			else
			{
				grade = -540;
			}
		}
		return (Math.Abs(grade + world.transform.localEulerAngles.x));
	}

    /// <summary>
    /// Fade de imagen de fondo
    /// </summary>
    /// <param name="fadeAway"> true: Fade out, false: Fade in </param>
    private IEnumerator FadeImage(bool fadeAway)
    {
        // fade from opaque to transparent
        if (fadeAway && backgroundRenderer != null)
        {
            for (float i = 1; i >= 0.8; i -= Time.deltaTime)
            {
                // set color with i as alpha
                backgroundRenderer.color = new Color(1, 1, 1, i);
                yield return null;
            }

        }

        // fade from transparent to opaque
        else if (backgroundRenderer != null)
        {
            // loop over 1 second
            for (float i = 0; i <= 1; i += Time.deltaTime)
            {
                // set color with i as alpha
                backgroundRenderer.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
    }
    /// <summary>
    /// Cambio de imagen de fondo
    /// </summary>
    /// <param name="wordl"> Mundo al que se cambiará el bg</param>
    /// <param name="acendente"> es acendente o descendente la rotación </param>
    private IEnumerator changeBG(int wordl, bool acendente)
    {
        int i = 0;

        if (acendente)
        {
            wordl = wordl + 1;
        }

        lastVisitedWorld = wordl;
        StartCoroutine(FadeImage(true));
        for (; i < NumerOfWorldsParts; i++)
        {
            if (i == wordl)
            {
                if (wordl < NumerOfPlayableWorlds)
                {
                    backImage = Resources.Load<Sprite>("Backgrounds/WB_" + BackGroundOder[wordl]);
                    break;
                }

                backImage = Resources.Load<Sprite>("Backgrounds/WB_" + BackGroundOder[wordl - NumerOfPlayableWorlds * (i / NumerOfPlayableWorlds)]);
                break;
            }
        }

        // change Image
        if (backgroundRenderer != null)
        {
            backgroundRenderer.sprite = backImage;
            StartCoroutine(FadeImage(false));

        }
        
        yield return null;
    }
    /// <summary>
    /// Mover el mapa en el eje Y
    /// </summary>
    public void movingY()
    {

        clickLock = true; //Bloquea el click de los botones de niveles

        if (bandRotateScroll) //mueve el mapa a la posicion del scroll vertical
        {

            float newRotation = Input.mousePosition.y - yPos; // Toma la posición del mouse en el scroll
            rot = newRotation * factor;

            float aux = scrollVert.value; // toma el valor del scroll
            float auxrot = (aux * maxSizeMap) - (ValueFactor); //Valor de rotación según el scroll

            world.transform.eulerAngles = new Vector3(auxrot, 0f, 0f); // mueve el mundo

            int aux2 = (int)(aux * (numLevels));

            if (lastScrollPos < scrollVert.value)
            {
                bandLoadLvl = true;
                bandLoadLvl2 = true;
                currentLevel = aux2;
                paraArriba = true;

                if (aux2 != previousLevel && aux2 < maxLevel)
                {
                    int currentAux = int.Parse(levelsFromWorld.GetChild(24).GetChild(0).GetComponent<TextMesh>().text);

                    worldNumber = worldNumberReturn(currentLevel);

                    int control = (currentLevel - 1) - (25 * worldNumber);

                    if (currentLevel > 2)
                    {
                        int j = 4;
                        int i = 3;

                        for (int x = 0; x < j; x++)
                        {
                            if ((control + i) < 25)
                            {
                                levelsFromWorld.GetChild(control + i).GetChild(0).GetComponent<TextMesh>().text
                                    = "" + ((currentLevel + i));
                            }
                            else
                            {
                                control = (control + i) - 25;
                                levelsFromWorld.GetChild(control).GetChild(0).GetComponent<TextMesh>().text
                                    = "" + ((currentLevel + i));
                            }

                            control = ((currentLevel - 1) - (25 * worldNumber));
                            i += 1;
                        }
                        changeIconStatus();
                    }

                    gradesFromEuler(world);

                    string str;

                    if (currentLevel + 3 <= maxLevel && worldNumber < maxWorlds)
                    {
                        float www = auxrot; // hace una copia de la rotación del mundo

                        int limitInt1 = 240;
                        int limiteSup1 = 190;

                        int limitInf2 = 390;
                        int limiteSup2 = 340;

                        string d;

                        bool itsTheLastOne = false;

                        int defaultUp1 = 3;
                        int defaultUp2 = 4;

                        for (int t = 1; t <= NumerOfWorldsParts + 1; t++)
                        {
                            if(t == NumerOfWorldsParts)
                            {
                                itsTheLastOne = true;
                            }
                            //World 1
                            if (www > limiteSup1 - 50 && www < limitInt1 - 50)
                            {
                                str = defaultUp1 < 10 ? "World_DLC_0" + defaultUp1 : "World_DLC_" + defaultUp1;

                                WorldPos1 = world1.transform.localPosition;
                                WorldRot1 = world1.transform.localRotation;

                                Destroy(world1);

                                if (itsTheLastOne)
                                {
                                    world1 = (GameObject)Instantiate(Resources.Load("WorldEnd_DLC"));
                                    itsTheLastOne = false;
                                }
                                else
                                {
                                    world1 = (GameObject)Instantiate(Resources.Load(str));
                                }

                                world1.transform.SetParent(world.transform);

                                world1.transform.localPosition = WorldPos1;
                                world1.transform.localRotation = WorldRot1;

                                bandLoadLvl = false;

                                break;
                            }
                            if (www > limiteSup2 && www < limitInf2) // World 2
                            {
                                d = defaultUp2 < 10 ? "World_DLC_0" + defaultUp2 : "World_DLC_" + defaultUp2;

                                WorldSpawn(false, d);

                                bandLoadLvl2 = false;

                                break;
                            }

                            limiteSup1 = limitInt1 + 312;
                            limitInt1 = limiteSup1 + 50;

                            limiteSup2 = limitInf2 + 312;
                            limitInf2 = limiteSup2 + 50;

                            if (t % NumerOfPlayableWorlds == 0)
                            {
                                defaultUp1 = 1;
                                defaultUp2 = 2;
                            }
                            defaultUp1 += 2;
                            defaultUp2 += 2;
                        }
                    }
                }
            }
            else // Descendente
            {
                bandLoadLvl3 = true;
                bandLoadLvl4 = true;

                paraArriba = false;

                currentLevel = aux2;
                worldNumber = worldNumberReturn(currentLevel);

                if (currentLevel != previousLevel)
                {
                    if (currentLevel > 0)
                    {
                        int currentAux = int.Parse(levelsFromWorld.GetChild(24).GetChild(0).GetComponent<TextMesh>().text);

                        int control = (currentLevel - 1) - (25 * worldNumber);

                        if (control == -1)
                            control = 0;

                        if (control + 1 == 25)
                        {
                            Transform auxiliar = levelsFromWorld.GetChild(0);
                        }
                        else
                        {
                            Transform auxiliar = levelsFromWorld.GetChild(control + 1);
                        }

                        int cont = currentLevel;

                        levelsFromWorld.GetChild(control).GetChild(0).GetComponent<TextMesh>().text = "" + cont;

                        Transform auxLast;

                        if (control - 1 < 0)
                        {
                            auxLast = levelsFromWorld.GetChild(24);
                        }
                        else
                        {
                            auxLast = levelsFromWorld.GetChild(control - 1);
                        }

                        auxLast.GetChild(0).GetComponent<TextMesh>().text = "" + (cont - 1);
                    }

                    changeIconStatus();

					gradesFromEuler(world);

                    string str;

                    if (currentLevel - 3 > 0) // revisar que los mundos no son los que contienen el portrait
                    {
                        float www = auxrot; // hace una copia de la rotación del mundo

                        int limitInt1 = 210;
                        int limiteSup1 = 160;

                        int limitInf2 = 360;
                        int limiteSup2 = 310;

                        string d;

                        int defaultUp1 = 1;
                        int defaultUp2 = 2;

                        //World 1
                        for (int t = 1; t <= NumerOfWorldsParts + 1; t++)
                        {
                            if (www > limiteSup1 - 50 && www < limitInt1 - 50)
                            {
                                str = defaultUp1 < 10 ? "World_DLC_0" + defaultUp1 : "World_DLC_" + defaultUp1;

                                WorldSpawn(true, str);

                                bandLoadLvl = false;

                                break;
                            }
                            if (www > limiteSup2 && www < limitInf2)
                            {
                                d = defaultUp2 < 10 ? "World_DLC_0" + defaultUp2 : "World_DLC_" + defaultUp2;

                                WorldSpawn(false, d);

                                bandLoadLvl2 = false;

                                break;
                            }

                            limiteSup1 = limitInt1 + 312;
                            limitInt1 = limiteSup1 + 50;

                            limiteSup2 = limitInf2 + 312;
                            limitInf2 = limiteSup2 + 50;

                            defaultUp1 = defaultUp1 + 2;
                            defaultUp2 = defaultUp2 + 2;

                            if (t % NumerOfPlayableWorlds == 0)
                            {
                                defaultUp1 = 1;
                                defaultUp2 = 2;
                            }
                        }
                        //********World 1 End

                    }
                }
            }

            WorldCheck(auxrot);

            fixFirstWorldNumbers(currentLevel);

            lastScrollPos = scrollVert.value;
            previousLevel = aux2;
            rotAnterior = auxrot;
        }
        else // Colocar el valor del mouse como rotación para el scroll
        {
            bandRotateScroll = true;
        }
    }
    /// <summary>
    /// Función para detener el movimiento del mapa
    /// </summary>
    public void deten()
    {
        move = false;
    }

	/// <summary>
	/// Cargar otros niveles
	/// </summary>
	public void loadLevelFromOut(string childNumber)
	{
		int world = 1;
		int currentChild = Convert.ToInt32(childNumber);
		int levelCalc = 0;
		if(world == 1)
		{
			levelCalc = currentChild;
		}
		else
		{
			levelCalc = (world * 10) + currentChild;
		}

		if (levelCalc <= (levelMaxPlayed + 1) && levelCalc <= maxLevel) 
		{
			tittleLevelReq.text = GameControll.instance.dataBase.getGUI_Text ("nivel") + " " + levelCalc;

			Resolution size = Screen.currentResolution;

			if (GameControll.instance.isExtraLargeDevice ()) {
				iTween.ScaleTo (lvlReqWin, new Vector3 (0.8f, 0.8f, 0.8f), 0.7f);
			} else {
				lvlReqWin.GetComponent<WindowAnimation> ().ShowWindow (); // Muestra requisitos de nivel
			}
			lvlReqWin.GetComponent<SetConditions> ().set ();
            lvlReqWin.transform.GetChild(3).GetComponent<PowerUpActivation>().checkActivations();
            int stars = SqlQuery.getStarsDLC(levelCalc);
            lvlReqWin.GetComponent<SetConditions>().setStars(stars);
            btnLvlReq.GetComponent<LoadLevel>().SetLevel(); // Setea el número de nivel
            
		}
	}

    /// <summary>
    /// Cargar nivel
    /// </summary>
    /// <param name="childNumber"> Numero que contiene el nivel </param>
    public void loadLevel (string childNumber)
    {

        int currentChild = Convert.ToInt32(childNumber);
        int levelCalc = 0;

        levelCalc = currentChild;
        levelMaxPlayed = SqlQuery.getMaxLevelDLC();

        if (levelCalc <= levelMaxPlayed + 1 && levelCalc <= maxLevel) // evitar desbloqueo de niveles que no se puede
        {
            tittleLevelReq.text = GameControll.instance.dataBase.getGUI_Text ("nivel") + " " + levelCalc;
            GameControll.instance._selectLevel = levelCalc;

            if (closeTab != null && closeTab.GetComponent<OpenTab>().open)// Cierra las pestañas de Me gusta the juego y configuración si están abiertas
                closeTab.GetComponent<OpenTab>().clickOpenTab(); //like the game tab and exit

            SoundManager.GetComponent<MapSoundManager>().movingWindow(); // sonido de apertura de ventana

            Resolution size = Screen.currentResolution;

            lvlReqWin.GetComponent<WindowAnimation>().ShowWindow(); // Muestra requisitos de nivel
            
            lvlReqWin.GetComponent<SetConditions>().set();

            if (PlayerPrefs.GetInt("TutorialBoost") != 1) 
            {
                lvlReqWin.transform.GetChild(4).GetComponent<PowerUpActivation>().checkActivations();
            }

            int stars = SqlQuery.getStarsDLC(levelCalc);
            lvlReqWin.GetComponent<SetConditions>().setStars(stars);
            btnLvlReq.GetComponent<LoadLevel>().SetLevel(); // Setea el número de nivel
            if (PlayFabLeaderboards._instance != null)
                PlayFabLeaderboards._instance.GetLeaderboards(levelCalc, 0f); // Obtiene los datos de leaderboard 
        }
    }

    /// <summary>
    /// Desbloquear niveles del mapa + 1
    /// </summary>
    public void unlockAll()
    {
        SqlQuery.insertLevelDLC(100, 3, 1, 1, 100);
    }

    public void OneClickDown()
    {
        yPos = Input.mousePosition.y;
    }

    /// <summary>
    /// Evento del click del teclado
    /// </summary>
    public void ClickDown2()
    {
        clickLock = false;
    }

    /// <summary>
    /// Evento del click del mouse
    /// </summary>
    public void ClickDown()
    {
        if (!clickLock)
        {

            RaycastHit hit;
            hit = new RaycastHit();

            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {

                if (hit.transform.gameObject.name.Contains("WoolyBlast_Button")) // Detecta el nivel que se esta clickando
                {
                    string currentChild = hit.transform.gameObject.name;
                    string t = hit.transform.GetChild(0).GetComponent<TextMesh>().text;
                    loadLevel(t);
                    return;
                }

                if (hit.transform.gameObject.name.Contains("eGGameObject"))
                {
                    contEgg += 1;

                    if (contEgg == 10)
                    {
                        SceneManager.LoadScene("s"); //Entrar a los easter eggs
                    }
                }

            }
        }
        else
        {
            clickLock = false;
        }
    }

    /// <summary>
    /// Instanciar los nuevos mundos de acuerdo al movimiento del eje Y
    /// </summary>
    /// <param name="grade"> Grado actual </param>
    private void WorldCheck(float grade)
    {
        //verifico si el primer mundo ya no aparece o ya apereció el primer mundo
        int limMinPar = 1;
        int limMaxPar = 2;
        int limMaxWP1 = 240;
        int limMaxWP1Slot = 190;

        for (int i = 0; i <= NumerOfWorldsParts - 1; i++) // para cambiar el Mundo
        {
            if(i % NumerOfPlayableWorlds == 0)
            {
                limMinPar = -1;
                limMaxPar = 0;
            }

            limMinPar += 2;
            limMaxPar += 2;

            if (i == worldNumber)
            {
                //Variables
                string nivelMundoImpar;
                string nivelMundoPar;
                int srtAux = Convert.ToInt32(world2.gameObject.name.Substring(10, 2)); // obtiene el número de mundo par actual 

                if (world1.gameObject.name != "WorldEnd_DLC(Clone)") // World normal
                {
                    // Validac que el world no se este utilizando en el actual ya que pueden estar apareciendo 2 mundos 
                    int srtAux2 = Convert.ToInt32(world1.gameObject.name.Substring(10, 2));
                    
                        if (srtAux2 != limMinPar)
                        {
                            if (srtAux2 != limMaxPar + 1 || !(grade > (limMaxWP1Slot - 100)))
                            {
                                if (limMaxPar != NumerOfWorldsParts - worldRepeatControl || srtAux2 != 1)
                                {
                                    if (limMinPar < 10)
                                        nivelMundoImpar = "World_DLC_0" + limMinPar;
                                    else
                                        nivelMundoImpar = "World_DLC_" + limMinPar;

                                    WorldSpawn(true, nivelMundoImpar);
                                }
                            }
                        }

                        if (srtAux != limMaxPar && (srtAux != limMinPar - 1 || !(grade > (limMaxWP1 - 300))))
                        {

                            if (limMaxPar < 10)
                            {
                                nivelMundoPar = "World_DLC_0" + limMaxPar;
                            }
                            else
                            {
                            nivelMundoPar = "World_DLC_" + limMaxPar;
                            }

                        WorldSpawn(false, nivelMundoPar);

                        }
                    }
                    else // World fin
                    {
                        // Validacion para evitar crashes al devolver por el mapa
                        if (world1.gameObject.name == "WorldEnd_DLC(Clone)")
                        {
                            // Si no es el último mundo ecvitar que se devuelva si se están reagregando los mundos ya que comenzara a cargar World1 Y = World2
                            if (worldNumber != NumerOfWorldsParts - 1 || grade < (limMaxWP1Slot - 100))
                            {
                                string c = "";
                                string d = "";

                                if (limMinPar < 10)
                                {
                                    c = "World_DLC_0" + limMinPar;
                                }
                                else
                                {
                                    c = "World_DLC_" + limMinPar;
                                }

                                if (limMaxPar < 10)
                                {
                                    d = "World_DLC_0" + limMaxPar;
                                }
                                else
                                {
                                    d = "World_DLC_" + limMaxPar;
                                }

                                WorldSpawn(true, c);
                                WorldSpawn(false, d);
                            }
                        }

                        if(world1.gameObject.name == "WorldEnd_DLC(Clone)" && worldNumber == NumerOfWorldsParts - 1 && world2.gameObject.name != "World_DLC_" + lastWorldPart + "(Clone)") // Si se quiere jugar el último mundo evita extensión de parecer el último mapa
                        {
                            string c = "World_DLC_" + lastWorldPart;
                            WorldSpawn(false, c);
                        }

                }
            }

            limMaxWP1Slot = limMaxWP1 + 312;
            limMaxWP1 = limMaxWP1Slot + 50;
        }
    }

    /// <summary>
    /// Instancia y destroy de los mundos
    /// </summary>
    /// <param name="isIFirtsWorld"> Selecciona si el mundo a instanciar es el primero o el segundo </param>
    /// <param name="level"> Nivel a cargar </param>
    private void WorldSpawn(bool isIFirtsWorld, string level) {

        if (isIFirtsWorld)
        {
            WorldPos1 = world1.transform.localPosition;
            WorldRot1 = world1.transform.localRotation;

            Destroy(world1);

            world1 = (GameObject)Instantiate(Resources.Load(level));

            world1.transform.SetParent(world.transform);

            world1.transform.localPosition = WorldPos1;
            world1.transform.localRotation = WorldRot1;
        }
        else
        {
            WorldPos2 = world2.transform.localPosition;
            WorldRot2 = world2.transform.localRotation;

            Destroy(world2);

            world2 = (GameObject)Instantiate(Resources.Load(level));

            world2.transform.SetParent(world.transform);

            world2.transform.localPosition = WorldPos2;
            world2.transform.localRotation = WorldRot2;
        }
    }

    private bool numbersChecked; //Flag de si se chequearon los números

    /// <summary>
    /// Reparar los números de los primeros mundos
    /// </summary>
    /// <param name="level"> Nivel a cargarr </param>
    private void fixFirstWorldNumbers (int level)
    {
        if (level < 21 && !numbersChecked)
        {
            for (int i = 0; i < 25; i++)
            {
                levelsFromWorld.GetChild(i).GetChild(0).GetComponent<TextMesh>().text
                                        = "" + (i + 1);
            }

            numbersChecked = true;
        }

        if (level > 21 && numbersChecked)
        {
            numbersChecked = false;
        }
    }

    /// <summary>
    /// Revisa que background se debe de cargar
    /// </summary>
    /// <param name="cur"> Nivel actual </param>
    private void FixBackground (int cur)
    {
        if (paraArriba)
        {
            int trackNextWorld = worldNumberReturn(cur + 2);

            if (trackNextWorld != lastVisitedWorld)
            {
                StartCoroutine(changeBG(trackNextWorld, false));
                lastVisitedWorld = trackNextWorld;
            }
        }
        else
        {

            int trackNextWorld = worldNumberReturn(cur + 2);

            if (trackNextWorld != lastVisitedWorld)
            {
                StartCoroutine(changeBG(trackNextWorld, false));
                lastVisitedWorld = trackNextWorld;
            }
        }
    }
}
