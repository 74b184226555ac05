/*
 * The constructor fills the DataBase's tables: in-game texts, GUI texts, cat descriptions and
 * tutorial dialogs, each in English and Spanish, then one conquer level and a list of defend
 * levels. Every other language field is pointed at the English table instead of getting its own.
 * The defend levels after the first are copies of level 1 made by a local helper, with their own
 * level number, tower rows and, for some, goal counts. Last come four empty condition tables and
 * the calls to resetConditions and resetLooseConditions, which run only once all text and level
 * data are set.
 */
using System.Collections;
using UnityEngine;

public partial class DataBase : MonoBehaviour
{
    // Textos por idioma y datos de los niveles; los idiomas sin tabla propia usan la inglesa
    public DataBase()
    {
        // The local has the same name as the field, so the assignment at the end needs `this.`;
        // without it the local would be assigned to itself and the field would stay unset.
        Hashtable inGameTextEng = new Hashtable();
        // Hashtable.Add throws ArgumentException on a key already present, so a repeated key in
        // any of these lists makes the whole constructor fail rather than overwrite the earlier
        // text.
        inGameTextEng.Add("BBomb", "The bomb exploded!");
        inGameTextEng.Add("DailyTittle", "Daily reward");
        inGameTextEng.Add("Equip_Album", "Equip");
        inGameTextEng.Add("Full_b", "Full");
        inGameTextEng.Add("Kle_CatInfo_Note_1", "Top secret file");
        inGameTextEng.Add("Kle_CatInfo_Note_2", "Play missions to learn more");
        inGameTextEng.Add("NPC_TXT_2", "Three stars!");
        inGameTextEng.Add("NPC_TXT_3", "We did it!");
        inGameTextEng.Add("NPC_TXT_4", "Go, go, go!");
        inGameTextEng.Add("NPC_TXT_5", "Two stars!");
        inGameTextEng.Add("NPC_TXT_6", "Great combo!");
        inGameTextEng.Add("NPC_TXT_7", "Amazing combo!");
        inGameTextEng.Add("NPC_TXT_8", "What a line!");
        inGameTextEng.Add("NPC_TXT_9", "Nice combo!");
        inGameTextEng.Add("NPC_TXT_10", "One star!");
        inGameTextEng.Add("NPC_TXT_11", "Hi! Let's play!");
        inGameTextEng.Add("NPC_TXT_12", "Few moves left!");
        inGameTextEng.Add("NPC_TXT_13", "Oh no...");
        inGameTextEng.Add("NoMoves", "No moves left");
        inGameTextEng.Add("Time_Hours", "hours");
        inGameTextEng.Add("Time_Minutes", "minutes");
        inGameTextEng.Add("c_bombsArrow", "Bombs and arrows");
        inGameTextEng.Add("c_moves", "+5 moves");
        inGameTextEng.Add("c_shield", "Shield");
        inGameTextEng.Add("congratulationCon", "Tower conquered!");
        inGameTextEng.Add("congratulationDef", "Level complete!");
        inGameTextEng.Add("conquer", "Conquer");
        inGameTextEng.Add("defend", "Defend");
        inGameTextEng.Add("freePow", "Free");
        inGameTextEng.Add("invasion", "The tower was invaded");
        inGameTextEng.Add("loyaltyPlay", "Play");
        inGameTextEng.Add("loyaltyProgress", "Progress");
        inGameTextEng.Add("nameTNT", "TNT");
        inGameTextEng.Add("noTroops", "No troops left");
        inGameTextEng.Add("playMore", "Play more");
        inGameTextEng.Add("pool8", "The 8 ball fell");
        inGameTextEng.Add("pu2", "Hammer");
        inGameTextEng.Add("pu3", "Plane");
        inGameTextEng.Add("pu4", "Unicorn");
        inGameTextEng.Add("pu5", "TNT");
        inGameTextEng.Add("pu6", "Air drier");
        inGameTextEng.Add("r_Lives", "Lives");
        inGameTextEng.Add("r_bombsArrows", "Bombs and arrows");
        inGameTextEng.Add("r_driller", "Driller");
        inGameTextEng.Add("r_moves", "Moves");
        inGameTextEng.Add("r_plane", "Plane");
        inGameTextEng.Add("r_shield", "Shield");
        inGameTextEng.Add("r_vacuum", "Vacuum");
        inGameTextEng.Add("rewardStar", "Star reward");
        inGameTextEng.Add("shareFB", "Share");
        inGameTextEng.Add("starsJar", "Stars jar");
        inGameTextEng.Add("tapSkip", "Tap to skip");
        inGameTextEng.Add("timeOver", "Time over");
        inGameTextEng.Add("unicorn", "Unicorn");
        inGameTextEng.Add("voodieBallons", "A voodie balloon got away");
        this.inGameTextEng = inGameTextEng;

        // The Spanish table repeats the English keys in the same order, so a key added to one
        // table needs adding to the other too, or lookups in that language will find nothing for
        // it.
        Hashtable inGameTextSpa = new Hashtable();
        inGameTextSpa.Add("BBomb", "¡La bomba explotó!");
        inGameTextSpa.Add("DailyTittle", "Premio diario");
        inGameTextSpa.Add("Equip_Album", "Equipar");
        inGameTextSpa.Add("Full_b", "Llenas");
        inGameTextSpa.Add("Kle_CatInfo_Note_1", "Expediente secreto");
        inGameTextSpa.Add("Kle_CatInfo_Note_2", "Juega misiones para saber más");
        inGameTextSpa.Add("NPC_TXT_2", "¡Tres estrellas!");
        inGameTextSpa.Add("NPC_TXT_3", "¡Lo logramos!");
        inGameTextSpa.Add("NPC_TXT_4", "¡Vamos, vamos!");
        inGameTextSpa.Add("NPC_TXT_5", "¡Dos estrellas!");
        inGameTextSpa.Add("NPC_TXT_6", "¡Gran combo!");
        inGameTextSpa.Add("NPC_TXT_7", "¡Combo increíble!");
        inGameTextSpa.Add("NPC_TXT_8", "¡Qué línea!");
        inGameTextSpa.Add("NPC_TXT_9", "¡Buen combo!");
        inGameTextSpa.Add("NPC_TXT_10", "¡Una estrella!");
        inGameTextSpa.Add("NPC_TXT_11", "¡Hola! ¡A jugar!");
        inGameTextSpa.Add("NPC_TXT_12", "¡Quedan pocos movimientos!");
        inGameTextSpa.Add("NPC_TXT_13", "Oh no...");
        inGameTextSpa.Add("NoMoves", "Sin movimientos");
        inGameTextSpa.Add("Time_Hours", "horas");
        inGameTextSpa.Add("Time_Minutes", "minutos");
        inGameTextSpa.Add("c_bombsArrow", "Bombas y flechas");
        inGameTextSpa.Add("c_moves", "+5 movimientos");
        inGameTextSpa.Add("c_shield", "Escudo");
        inGameTextSpa.Add("congratulationCon", "¡Torre conquistada!");
        inGameTextSpa.Add("congratulationDef", "¡Nivel superado!");
        inGameTextSpa.Add("conquer", "Conquista");
        inGameTextSpa.Add("defend", "Defiende");
        inGameTextSpa.Add("freePow", "Gratis");
        inGameTextSpa.Add("invasion", "La torre fue invadida");
        inGameTextSpa.Add("loyaltyPlay", "Jugar");
        inGameTextSpa.Add("loyaltyProgress", "Progreso");
        inGameTextSpa.Add("nameTNT", "TNT");
        inGameTextSpa.Add("noTroops", "Sin tropas");
        inGameTextSpa.Add("playMore", "Juega más");
        inGameTextSpa.Add("pool8", "Cayó la bola 8");
        inGameTextSpa.Add("pu2", "Martillo");
        inGameTextSpa.Add("pu3", "Avión");
        inGameTextSpa.Add("pu4", "Unicornio");
        inGameTextSpa.Add("pu5", "TNT");
        inGameTextSpa.Add("pu6", "Secador");
        inGameTextSpa.Add("r_Lives", "Vidas");
        inGameTextSpa.Add("r_bombsArrows", "Bombas y flechas");
        inGameTextSpa.Add("r_driller", "Taladro");
        inGameTextSpa.Add("r_moves", "Movimientos");
        inGameTextSpa.Add("r_plane", "Avión");
        inGameTextSpa.Add("r_shield", "Escudo");
        inGameTextSpa.Add("r_vacuum", "Aspiradora");
        inGameTextSpa.Add("rewardStar", "Premio de estrellas");
        inGameTextSpa.Add("shareFB", "Compartir");
        inGameTextSpa.Add("starsJar", "Frasco de estrellas");
        inGameTextSpa.Add("tapSkip", "Toca para saltar");
        inGameTextSpa.Add("timeOver", "Se acabó el tiempo");
        inGameTextSpa.Add("unicorn", "Unicornio");
        inGameTextSpa.Add("voodieBallons", "Se escapó un globo voodie");
        this.inGameTextSpa = inGameTextSpa;

        // The Spanish GUI table is the unsuffixed GUI_Texts, while English is GUI_Texts_ENG; every
        // other GUI language field is later pointed at the English one.
        Hashtable GUI_Texts_ENG = new Hashtable();
        GUI_Texts_ENG.Add("comprar", "Buy");
        GUI_Texts_ENG.Add("days", "days");
        GUI_Texts_ENG.Add("iniciar", "Start");
        GUI_Texts_ENG.Add("jugar", "Play");
        GUI_Texts_ENG.Add("monedas", "Coins");
        GUI_Texts_ENG.Add("nivel", "Level");
        GUI_Texts_ENG.Add("recalamarreg", "Claim");
        this.GUI_Texts_ENG = GUI_Texts_ENG;

        Hashtable GUI_Texts = new Hashtable();
        GUI_Texts.Add("comprar", "Comprar");
        GUI_Texts.Add("days", "días");
        GUI_Texts.Add("iniciar", "Iniciar");
        GUI_Texts.Add("jugar", "Jugar");
        GUI_Texts.Add("monedas", "Monedas");
        GUI_Texts.Add("nivel", "Nivel");
        GUI_Texts.Add("recalamarreg", "Reclamar");
        this.GUI_Texts = GUI_Texts;

        // Keys are built as cat index, underscore, then CatName, Data_0..Data_2 or Joke_0..Joke_5:
        // three data lines and six jokes per cat, as many as the cat window's DataTexts (3) and
        // JokeTexts (6). Cats 0 and 1 are the only ones with entries here.
        Hashtable catDesTextEng = new Hashtable();
        catDesTextEng.Add("0_CatName", "Guapo");
        catDesTextEng.Add("0_Data_0", "Loves snacks");
        catDesTextEng.Add("0_Data_1", "Sleeps all day");
        catDesTextEng.Add("0_Data_2", "Steals socks");
        catDesTextEng.Add("0_Joke_0", "Secret 1");
        catDesTextEng.Add("0_Joke_1", "Secret 2");
        catDesTextEng.Add("0_Joke_2", "Secret 3");
        catDesTextEng.Add("0_Joke_3", "Secret 4");
        catDesTextEng.Add("0_Joke_4", "Secret 5");
        catDesTextEng.Add("0_Joke_5", "Secret 6");
        catDesTextEng.Add("1_CatName", "Pixel");
        catDesTextEng.Add("1_Data_0", "Loves snacks");
        catDesTextEng.Add("1_Data_1", "Sleeps all day");
        catDesTextEng.Add("1_Data_2", "Steals socks");
        catDesTextEng.Add("1_Joke_0", "Secret 1");
        catDesTextEng.Add("1_Joke_1", "Secret 2");
        catDesTextEng.Add("1_Joke_2", "Secret 3");
        catDesTextEng.Add("1_Joke_3", "Secret 4");
        catDesTextEng.Add("1_Joke_4", "Secret 5");
        catDesTextEng.Add("1_Joke_5", "Secret 6");
        this.catDesTextEng = catDesTextEng;

        // Same keys as the English cat table, with the cat names left unchanged in both languages.
        Hashtable catDesTextSpa = new Hashtable();
        catDesTextSpa.Add("0_CatName", "Guapo");
        catDesTextSpa.Add("0_Data_0", "Ama los snacks");
        catDesTextSpa.Add("0_Data_1", "Duerme todo el día");
        catDesTextSpa.Add("0_Data_2", "Roba calcetines");
        catDesTextSpa.Add("0_Joke_0", "Secreto 1");
        catDesTextSpa.Add("0_Joke_1", "Secreto 2");
        catDesTextSpa.Add("0_Joke_2", "Secreto 3");
        catDesTextSpa.Add("0_Joke_3", "Secreto 4");
        catDesTextSpa.Add("0_Joke_4", "Secreto 5");
        catDesTextSpa.Add("0_Joke_5", "Secreto 6");
        catDesTextSpa.Add("1_CatName", "Pixel");
        catDesTextSpa.Add("1_Data_0", "Ama los snacks");
        catDesTextSpa.Add("1_Data_1", "Duerme todo el día");
        catDesTextSpa.Add("1_Data_2", "Roba calcetines");
        catDesTextSpa.Add("1_Joke_0", "Secreto 1");
        catDesTextSpa.Add("1_Joke_1", "Secreto 2");
        catDesTextSpa.Add("1_Joke_2", "Secreto 3");
        catDesTextSpa.Add("1_Joke_3", "Secreto 4");
        catDesTextSpa.Add("1_Joke_4", "Secreto 5");
        catDesTextSpa.Add("1_Joke_5", "Secreto 6");
        this.catDesTextSpa = catDesTextSpa;

        // The Spanish counterpart is the unsuffixed tutorialsDialog below, with the same keys in
        // the same order.
        Hashtable tutorialsDialogENG = new Hashtable();
        tutorialsDialogENG.Add("select1", "Match 2 or more blocks of the same color");
        tutorialsDialogENG.Add("select2", "Well done! Keep matching");
        tutorialsDialogENG.Add("push1", "Tap a block to push it");
        tutorialsDialogENG.Add("drag1", "Drag to turn the tower");
        tutorialsDialogENG.Add("drain1", "The tower loses health");
        tutorialsDialogENG.Add("health1", "This is the tower's health");
        tutorialsDialogENG.Add("coin1", "Collect the coins");
        tutorialsDialogENG.Add("time1", "Watch the time");
        tutorialsDialogENG.Add("compass1", "The compass shows your troops");
        tutorialsDialogENG.Add("chain1", "Chain links any color");
        tutorialsDialogENG.Add("freeze1", "Freeze stops the tower");
        tutorialsDialogENG.Add("reverse1", "Reverse turns the tower back");
        tutorialsDialogENG.Add("slow1", "Slow makes the tower turn slowly");
        tutorialsDialogENG.Add("swap1", "Swap changes a block's color");
        tutorialsDialogENG.Add("archer1", "Archers shoot from far away");
        tutorialsDialogENG.Add("goblin1", "Goblins climb fast");
        tutorialsDialogENG.Add("fauno1", "Fauns jump over blocks");
        tutorialsDialogENG.Add("fauno2", "Stop the fauns with falling blocks");
        tutorialsDialogENG.Add("spider1", "Spiders climb the walls");
        tutorialsDialogENG.Add("spider2", "Stop the spiders with falling blocks");
        tutorialsDialogENG.Add("nochar1", "No troops left!");
        tutorialsDialogENG.Add("nochar2", "Try again");
        this.tutorialsDialogENG = tutorialsDialogENG;

        Hashtable tutorialsDialog = new Hashtable();
        tutorialsDialog.Add("select1", "Combina 2 o más bloques del mismo color");
        tutorialsDialog.Add("select2", "¡Bien! Sigue combinando");
        tutorialsDialog.Add("push1", "Toca un bloque para empujarlo");
        tutorialsDialog.Add("drag1", "Desliza para girar la torre");
        tutorialsDialog.Add("drain1", "La torre pierde vida");
        tutorialsDialog.Add("health1", "Esta es la vida de la torre");
        tutorialsDialog.Add("coin1", "Recoge las monedas");
        tutorialsDialog.Add("time1", "Cuida el tiempo");
        tutorialsDialog.Add("compass1", "La brújula muestra tus tropas");
        tutorialsDialog.Add("chain1", "La cadena une cualquier color");
        tutorialsDialog.Add("freeze1", "Congelar detiene la torre");
        tutorialsDialog.Add("reverse1", "Reversa gira la torre al revés");
        tutorialsDialog.Add("slow1", "Lento hace girar la torre despacio");
        tutorialsDialog.Add("swap1", "Cambio cambia el color de un bloque");
        tutorialsDialog.Add("archer1", "Los arqueros disparan desde lejos");
        tutorialsDialog.Add("goblin1", "Los duendes trepan rápido");
        tutorialsDialog.Add("fauno1", "Los faunos saltan bloques");
        tutorialsDialog.Add("fauno2", "Detén a los faunos con bloques");
        tutorialsDialog.Add("spider1", "Las arañas trepan muros");
        tutorialsDialog.Add("spider2", "Detén a las arañas con bloques");
        tutorialsDialog.Add("nochar1", "¡No quedan tropas!");
        tutorialsDialog.Add("nochar2", "Inténtalo otra vez");
        this.tutorialsDialog = tutorialsDialog;

        // All these fields end up referring to the one English Hashtable, not to copies: an Add or
        // change made through any of them, such as inGameTextFre, shows up in English and in every
        // other language assigned here.
        inGameTextRus = inGameTextFre = inGameTextPor = inGameTextIta = inGameTextDeu = inGameTextJap = inGameTextKor = inGameTextSimCh = inGameTextTraCh = inGameTextTha = inGameTextMal = inGameTextEng;
        // Same sharing for the cat descriptions: every listed language reads and writes the
        // English cat table.
        catDesTextRus = catDesTextFre = catDesTextPor = catDesTextIta = catDesTextDeu = catDesTextJap = catDesTextKor = catDesTextSimCh = catDesTextTraCh = catDesTextTha = catDesTextMal = catDesTextEng;
        // The GUI tables have fewer language fields than the in-game texts (one ZH field, no Thai
        // or Malay), and again all of them share the English instance.
        GUI_Texts_RU = GUI_Texts_FR = GUI_Texts_PR = GUI_Texts_IT = GUI_Texts_DE = GUI_TextsZH = GUI_TextsJAP = GUI_TextsCOR = GUI_Texts_ENG;

        // The single conquer level. It has the c3, c4 and bubbles keys that defendLevel1 lacks,
        // while defendLevel1 has moves and c5..c7.
        Hashtable conquerLevel1 = new Hashtable();
        conquerLevel1.Add("level", 1);
        conquerLevel1.Add("avalibleMaterials", 4);
        conquerLevel1.Add("minimunNumBlockSelection", 2);
        conquerLevel1.Add("ornamentFrecuency", 0);
        conquerLevel1.Add("ren", 8);
        conquerLevel1.Add("col", 30);
        conquerLevel1.Add("c1", 10);
        conquerLevel1.Add("c2", 10);
        conquerLevel1.Add("c3", -1);
        conquerLevel1.Add("c4", -1);
        conquerLevel1.Add("bubbles", -1);
        conquerLevel1.Add("rotationSpeed", 10);
        conquerLevel1.Add("upSpeed", 1);
        conquerLevel1.Add("towerHealt", 3);
        conquerLevel1.Add("ironclad", 0);
        conquerLevel1.Add("waves", 1);
        conquerLevel1.Add("numChars", 2);
        // Only one conquer entry exists, at index 0, holding level 1.
        levelsConquerData = new Hashtable[] { conquerLevel1 };

        // Defend level 1 doubles as the template for all the other defend levels: any key added to
        // it here reaches every level built by defendLevel, since each call copies it.
        Hashtable defendLevel1 = new Hashtable();
        defendLevel1.Add("level", 1);
        defendLevel1.Add("avalibleMaterials", 4);
        defendLevel1.Add("minimunNumBlockSelection", 2);
        defendLevel1.Add("ornamentFrecuency", 0);
        defendLevel1.Add("ren", 8);
        defendLevel1.Add("col", 30);
        defendLevel1.Add("towerHealt", 3);
        // The conquer table has no moves key; only the defend levels carry this count.
        defendLevel1.Add("moves", 20);
        defendLevel1.Add("rotationSpeed", 10);
        defendLevel1.Add("upSpeed", 1);
        defendLevel1.Add("c1", 10);
        defendLevel1.Add("c2", 10);
        defendLevel1.Add("c3", -1);
        defendLevel1.Add("c4", -1);
        defendLevel1.Add("c5", -1);
        defendLevel1.Add("c6", -1);
        defendLevel1.Add("c7", -1);
        defendLevel1.Add("ironclad", 0);
        defendLevel1.Add("waves", 0);
        defendLevel1.Add("numChars", 0);
        // Los niveles con tutorial: la altura de torre que marcan sus pasos y los objetivos que nombran sus dialogos; el siguiente vuelve a la tabla del nivel 1
        Hashtable defendLevel(int level, int ren, params object[] goals)
        {
            // The copy constructor copies the entries into a new table, so the changes below touch
            // only this level; the values are boxed ints, so no level shares a value with
            // defendLevel1.
            Hashtable data = new Hashtable(defendLevel1);
            data["level"] = level;
            data["ren"] = ren;
            // A level that names goals drops the two default goals c1 and c2 of level 1 to -1; a
            // level without goals keeps them at 10 each. Example: defendLevel(3, 9) has level 3,
            // ren 9, c1 10, c2 10 and moves 20 from level 1.
            if (goals.Length > 0)
            {
                data["c1"] = -1;
                data["c2"] = -1;
            }
            // Goals come as key then value, so their count must be even; an odd count reaches
            // goals[i + 1] past the end and throws IndexOutOfRangeException. The indexer adds a
            // missing key or replaces one, unlike Add. Example: defendLevel(2, 8, "balls", 4) adds
            // balls = 4, a key level 1 does not have, with c1 and c2 at -1.
            for (int i = 0; i < goals.Length; i += 2)
                data[goals[i]] = goals[i + 1];
            return data;
        }
        // Entries run in ascending level order but skip many numbers, so an array index is not the
        // level minus one beyond the first nine: index 8 holds level 9, index 9 holds level 12.
        // The level number is in each table's "level" key. Levels that name a goal are mostly
        // followed by the next level without one.
        levelsDefendData = new Hashtable[] { defendLevel1,
            defendLevel(2, 8, "balls", 4), defendLevel(3, 9), defendLevel(4, 8, "prisoners", 1), defendLevel(5, 9), defendLevel(6, 8),
            defendLevel(7, 10), defendLevel(8, 8), defendLevel(9, 8), defendLevel(12, 8, "bubbles", 4), defendLevel(13, 8),
            defendLevel(14, 8), defendLevel(16, 10), defendLevel(17, 8, "legos", 1), defendLevel(18, 8), defendLevel(21, 8),
            defendLevel(28, 8, "colorLegos", 5), defendLevel(29, 8), defendLevel(35, 8, "curtains", 2), defendLevel(36, 8),
            defendLevel(46, 10, "jellys", 4), defendLevel(47, 8), defendLevel(58, 8, "ices", 2), defendLevel(59, 8),
            defendLevel(71, 8, "randBlocks", 4), defendLevel(72, 8), defendLevel(89, 8, "balls", 2), defendLevel(90, 8),
            defendLevel(111, 9, "randObjects", 2), defendLevel(112, 8), defendLevel(130, 9, "bchameleons", 1), defendLevel(131, 8),
            defendLevel(143, 9, "bbombs", 2), defendLevel(144, 8), defendLevel(152, 10, "moneyBoxs", 3), defendLevel(153, 8),
            defendLevel(160, 8), defendLevel(176, 8), defendLevel(186, 10), defendLevel(187, 8),
            defendLevel(201, 8, "sewingMachines", 1), defendLevel(202, 8), defendLevel(212, 8, "jails", 1), defendLevel(213, 8),
            defendLevel(226, 8, "sandClocks", 1), defendLevel(227, 8), defendLevel(237, 9, "lightSeries", 1), defendLevel(238, 8),
            defendLevel(251, 12, "matchers", 5), defendLevel(252, 8), defendLevel(276, 9, "legos", 2), defendLevel(277, 8),
            defendLevel(328, 12, "ballons", 3), defendLevel(329, 8), defendLevel(351, 11, "ballons", 2), defendLevel(352, 8),
            defendLevel(426, 9), defendLevel(427, 8), defendLevel(434, 12), defendLevel(435, 8), defendLevel(501, 9),
            defendLevel(502, 8), defendLevel(601, 9, "randBObjects", 2), defendLevel(602, 8), defendLevel(701, 8),
            defendLevel(726, 10), defendLevel(727, 8), defendLevel(834, 10), defendLevel(835, 8), defendLevel(876, 8),
            defendLevel(1001, 8, "clams", 1), defendLevel(1002, 8), defendLevel(1026, 8, "moles", 1), defendLevel(1027, 8) };

        // These four condition tables start empty on every construction.
        winConditions = new Hashtable();
        looseConditions = new Hashtable();
        frecuencyConditions = new Hashtable();
        frecuencyInterval = new Hashtable();
        // Called only after the level data and the condition tables exist, with resetConditions
        // first and resetLooseConditions second.
        resetConditions();
        resetLooseConditions();
    }
}
