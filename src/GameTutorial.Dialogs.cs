/*
 * Builds fourteen lookup tables of tutorial dialog text when a GameTutorial component is
 * constructed, one Hashtable per field. Every entry maps a key string made of two numbers joined
 * by an underscore, such as "143_2", to one line of display text. That text carries Unity
 * rich-text color tags, which a text component turns into colored words. Each table is filled
 * through a local variable, stored in its field only after its last Add, and built strictly after
 * the table before it. Readers index a field with a key string and get back an object that has to
 * be cast to string.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public partial class GameTutorial : MonoBehaviour
{
    /// <summary>
    /// Unity creates MonoBehaviour instances itself, so this constructor runs whenever the engine
    /// instantiates the component, before Awake. The body only builds plain Hashtables and calls no
    /// engine API, which is the kind of work that can safely run this early. It is also the only
    /// code in this part of the class, and its sole job is to leave the fourteen dialog fields
    /// populated.
    /// </summary>
    public GameTutorial()
    {
        // The table is filled through this local and stored in its field only after the last Add
        // below, so this constructor never leaves the field pointing at a half-built table. No
        // initial capacity is passed, so the Hashtable grows and rehashes as entries are added.
        // With nearly a hundred entries that means a few resizes, all paid once during
        // construction.
        Hashtable tutorialWoolyDialogSpa = new Hashtable();

        // The key pairs a group number with a step number around an underscore. Hashtable compares
        // string keys with ordinal, case-sensitive equality, so a reader must produce exactly
        // "1_1"; "01_1" or "1-1" finds nothing, and the indexer returns null rather than throwing.
        // Text inside a <color=#...>...</color> span is drawn in that color with the tags hidden,
        // as long as the text component showing it has rich text enabled; otherwise the tags
        // appear literally.
        tutorialWoolyDialogSpa.Add("1_1", "<color=#2c9aa9>Combina </color>2 o más <color=#2c9aa9>bloques</color> y cumple con los objetivos.");
        // The same two hex color codes recur throughout these strings. Each table stores its own
        // copy of the markup, so changing a highlight color means editing the code in every table
        // that uses it, not in one shared place.
        tutorialWoolyDialogSpa.Add("1_2", "<color=#2c9aa9>Explora</color> el tablero <color=#2c9aa9>deslizando</color> a la izquierda o a la derecha.");
        tutorialWoolyDialogSpa.Add("3_1", "Combina <color=#2c9aa9>5 bloques horizontales</color> para acelerar las cosas.");
        tutorialWoolyDialogSpa.Add("3_2", "¡Brillante!. Usa las <color=#2c9aa9>KleptoSnacks</color> y cumple los objetivos.");
        tutorialWoolyDialogSpa.Add("3_3", "Ahora combina<color=#2c9aa9>5 bloques verticales</color> ");
        tutorialWoolyDialogSpa.Add("5_1", "Combina <color=#2c9aa9>9 bloques</color> y forma una poderosa <color=#2c9aa9>Bomba.</color>");
        tutorialWoolyDialogSpa.Add("7_1", "Combina <color=#2c9aa9>11 bloques</color> y ¡prepárate para la magia!");
        tutorialWoolyDialogSpa.Add("8_1", "Combina <color=#2c9aa9>Power-ups</color> y ¡disfruta el bum más BUM!");
        tutorialWoolyDialogSpa.Add("2_1", "Combina bloques junto a las <color=#2c9aa9>bolas de estambre</color> para eliminarlas");
        // Characters such as ¡, ñ and the ellipsis are stored directly in the literal. The
        // compiler has to read this source file in the encoding it was saved in (normally UTF-8),
        // or the stored strings will differ from what appears here.
        tutorialWoolyDialogSpa.Add("4_1", "Ay no… ay nooo… ¡AY NO! ¡ <color=#2c9aa9>KleptoCats</color> en problemas! ¡Se un amor y ayúdales a bajar!");
        // Group 9 has a step 0, while the other groups in this table start at step 1. Code that
        // walks the steps of a group therefore has to know where that group's numbering begins, or
        // it will skip this line or ask for a key that is not there.
        tutorialWoolyDialogSpa.Add("9_0", "Guapo, no olvides que tengo prisa, ¿me ayudas a acelerar las cosas?");
        // Two spans sit back to back with no space between "</color>" and "<color=". The highlight
        // switches color mid-phrase, and no extra gap is drawn, because the tags themselves take
        // no room once parsed.
        tutorialWoolyDialogSpa.Add("9_1", "<color=#2c9aa9>Selecciona la </color><color=#FC6142>Patita de Guapo.</color>");
        tutorialWoolyDialogSpa.Add("9_2", "La <color=#2c9aa9>Patita de Guapo</color> <color=#FC6142>revienta un bloque. </color> <color=#2c9aa9> Úsalo las veces que quieras durante este nivel.</color>");
        tutorialWoolyDialogSpa.Add("13_1", "<color=#2c9aa9>Selecciona </color> la <color=#FC6142>Tabla de Surf.</color>");
        tutorialWoolyDialogSpa.Add("13_2", "<color=#2c9aa9>Rábano </color><color=#FC6142>destruye una línea horizontal. </color><color=#2c9aa9> Úsalo las veces que quieras durante este nivel.</color>");
        // Group 12 is added after group 13, and later entries do not follow numeric order either.
        // A Hashtable finds a key by its hash, so the order of these Add calls has no effect on
        // lookups.
        tutorialWoolyDialogSpa.Add("12_1", "¡¿Qué es esto?! No temas Guapo. <color=#FC6142>Reventaré </color> los bloques con <color=#FC6142>Cinta de Precaución </color> para recolectarla.");
        tutorialWoolyDialogSpa.Add("16_1", "<color=#2c9aa9>Selecciona la </color><color=#FC6142>Flama de Ghost.</color>");
        tutorialWoolyDialogSpa.Add("16_2", "<color=#FC6142>Ghost </color>destruye una <color=#FC6142>línea vertical.</color><color=#2c9aa9> Úsalo las veces que quieras durante este nivel.</color>");
        tutorialWoolyDialogSpa.Add("17_1", "Ok, reventaré <color=#FC6142>bloques junto a las Cajas Mágicas</color> para quitarlas.");
        tutorialWoolyDialogSpa.Add("18_1", "<color=#2c9aa9>Selecciona la </color><color=#FC6142>Sandía de Sandi.</color>");
        tutorialWoolyDialogSpa.Add("18_2", "<color=#FC6142>Sandi</color> destruye un <color=#FC6142> área grande.</color><color=#2c9aa9> Úsalo las veces que quieras durante este nivel.</color>");
        // Enumerating a Hashtable yields entries in bucket order, not in the order they were added
        // here. Code that lists these entries in sequence has to sort the keys itself. A plain
        // string sort is not numeric: comparing "111_1" with "12_1" character by character, '1'
        // equals '1', then '1' is less than '2', so "111_1" sorts first.
        tutorialWoolyDialogSpa.Add("35_1", "Supongo que si <color=#FC6142>incluyo los bloques con Telarañas</color> en mis jugadas me desharé de ellas.");
        tutorialWoolyDialogSpa.Add("21_1", "<color=#2c9aa9>Selecciona la </color><color=#FC6142>Varita de Pixel.</color>");
        tutorialWoolyDialogSpa.Add("21_2", "<color=#FC6142>Pixel</color><color=#2c9aa9> destruye</color><color=#FC6142> todos</color> los bloques del <color=#FC6142> mismo color.</color><color=#2c9aa9> Úsalo las veces que quieras durante este nivel.</color>");
        tutorialWoolyDialogSpa.Add("6_1", "¡OMG! ¡¿Ése es GemDog?! ¿Por qué pretende ser un <color=#FC6142>Perro Bandido?</color>");
        tutorialWoolyDialogSpa.Add("6_2", "<color=#FC6142>!No</color><color=#2c9aa9> dejes que lleguen</color><color=#FC6142> arriba!</color>");
        tutorialWoolyDialogSpa.Add("6_3", "Los <color=#FC6142>detendré</color> con los <color=#FC6142>bloques que caen.</color>");
        tutorialWoolyDialogSpa.Add("28_1", "¡Más Cajas Mágicas! Ahora con <color=#FC6142>Espadas cromáticas.</color>");
        tutorialWoolyDialogSpa.Add("28_2", "Reventemos bloques del <color=#FC6142>mismo color que la espada</color> junto a las cajas para recolectarlas.");
        tutorialWoolyDialogSpa.Add("28_3", "¡También se pueden usar Power-ups y Combos!");
        tutorialWoolyDialogSpa.Add("46_1", "Guapo, ¿qué son estos bloques pagajosos? ¿y cómo nos deshacemos de ellos?");
        tutorialWoolyDialogSpa.Add("46_3", "Entonces <color=#FC6142>reventar bloques junto a la Gelatina</color> la destruye y evita que se multiplique.");
        tutorialWoolyDialogSpa.Add("46_4", "La <color=#2c9aa9> Gelatina</color><color=#FC6142>genera más Gelatina</color> <color=#2c9aa9>si no la revientas.</color>");
        tutorialWoolyDialogSpa.Add("58_1", "¡Romperé esos <color=#FC6142>Escudos</color> con <color=#FC6142>Power-ups</color> o <color=#FC6142>Combos!</color>");
        tutorialWoolyDialogSpa.Add("71_1", "¡Mira!, ¡una <color=#FC6142>Caja de Cartón!</color> Reventaré los bloques juntos a ella para recolectarla y revelar el bloque dentro.");
        tutorialWoolyDialogSpa.Add("89_1", "¡Hay botones en nuestro camino! Reventar los bloques junto a las<color=#FC6142> Bolas de Estambre con Botones</color> podría liberarlas");
        tutorialWoolyDialogSpa.Add("89_2", "¡Funcionó! Hay que hacer lo mismo para recolectar las<color=#FC6142> Bolas de Estambre</color>. Espero que Guapo lo valore.");
        // The backslashes put literal double quotes around the question mark in the displayed
        // text. Removing them would end the C# string literal early, and the file would no longer
        // compile.
        tutorialWoolyDialogSpa.Add("111_1", "Se está haciendo muy tarde... ¡una <color=#FC6142>Caja Sorpresa!</color> Reventaré bloques del mismo color que el signo <color=#FC6142>\"?\"</color> para abrirla");
        tutorialWoolyDialogSpa.Add("111_2", "Los <color=#FC6142>Power-ups</color>! y <color=#FC6142>Combos </color>! también funcionan");
        tutorialWoolyDialogSpa.Add("130_1", "¡Oh Dios! ¡Necesito esa <color=#FC6142>Rupia Arcoiris!</color> La <color=#FC6142>reventaré</color> con bloques del <color=#FC6142>mismo color</color> para ganarla!");
        tutorialWoolyDialogSpa.Add("130_2", "Parece que la<color=#FC6142> Rupia Arcoiris</color> cambia de color en cada turno.");
        tutorialWoolyDialogSpa.Add("143_1", "¡Woah! ¡Una <color=#FC6142>Bomba de Tiempo!</color> Debo reventar los bloques junto a ella <color=#FC6142>antes de que llegue a \"0\"!</color>");
        tutorialWoolyDialogSpa.Add("143_2", "Los <color=#FC6142>Power-ups</color> y <color=#FC6142>Combos/color> también funcionan.");
        tutorialWoolyDialogSpa.Add("152_1", "Mmmm, <color=#FC6142>reventaré</color> bloques del <color=#FC6142>mismo color</color> que esos deliciosos <color=#FC6142>Dulces</color> para llevármelos a casa.");
        tutorialWoolyDialogSpa.Add("152_2", "Los <color=#FC6142>Power-ups</color> y <color=#FC6142>Combos</color> también funcionan.");
        tutorialWoolyDialogSpa.Add("160_1", "¡Cuidado! Será mejor que <color=#FC6142>evite</color> reventar los <color=#FC6142>Dulces Envenenados</color> con Power-ups o Combos.");
        tutorialWoolyDialogSpa.Add("160_2", "Llevaré los Dulces Envenenados al <color=#FC6142>piso</color> para quitarlos.");
        tutorialWoolyDialogSpa.Add("176_1", "¡¡Gem Dog volvió!! ¡Ahora es más fuerte! Un <color=#FC6142>bloque que cae</color> debería quitarle su <color=#FC6142>Sombrero Paraguas.</color>");
        tutorialWoolyDialogSpa.Add("176_2", "¡Sí! ¡Otra vez para que no llegue a la cima!");
        tutorialWoolyDialogSpa.Add("186_1", "Guapo, reventemos estos bloques y veamos qué pasa.");
        tutorialWoolyDialogSpa.Add("186_2", "¡Oh no! ¡El <color=#FC6142>Tarro de Gelatina</color> genera <color=#FC6142>Bloques de Gelatina!</color> ¡Y no se puede destruir!");
        tutorialWoolyDialogSpa.Add("201_1", "¡Qué bonito! ¡Reventaré bloques junto a la <color=#FC6142>Máquina de Chicles</color> para sacar un premio! ");
        tutorialWoolyDialogSpa.Add("212_1", "¡Oh no! ¡Gem Dog está enjaulado! ¡No puedo soportarlo! Si reviento bloques <color=#FC6142>junto a la Jaula</color> debería abrirse.");
        tutorialWoolyDialogSpa.Add("226_1", "Mira Guapo, romperé ese <color=#FC6142>Reloj de Arena </color> reventando los bloques <color=#FC6142>junto a él.</color>");
        tutorialWoolyDialogSpa.Add("226_2", "¡Genial! ¡Los Relojes de Arena me dan <color=#FC6142> 3 movimientos extra!</color>");
        tutorialWoolyDialogSpa.Add("251_1", "¡Oh! <color=#FC6142> ¡Tótems Ancestrales!</color> Reventaré los bloques junto a ellos para <color=#FC6142> hacerlos girar</color> y cambiar su <color=#FC6142>imagen.</color>");
        tutorialWoolyDialogSpa.Add("251_2", "Combinar todos los Tótems para que tengan la <color=#FC6142>misma imagen</color> me ayudará a ganarlos.");
        tutorialWoolyDialogSpa.Add("251_3", "¡Excelente, ahora de nuevo!");

        tutorialWoolyDialogSpa.Add("237_1", "¡Luz para el camino a casa! Reventaré bloques junto a la <color=#FC6142>Antorcha Encendida</color> para recogerla.");
        tutorialWoolyDialogSpa.Add("276_1", "¡Más obstáculos!, ¡son <color=#FC6142> Escudos Reforzados!</color>");
        tutorialWoolyDialogSpa.Add("276_2", "¡Golpear los Escudos Reforzados con <color=#FC6142>Power-ups o Combos</color> debería tirar las espadas!");
        tutorialWoolyDialogSpa.Add("276_3", "Este Escudo Reforzado necesita <color=#FC6142>3 golpes</color> para romperse.");

        tutorialWoolyDialogSpa.Add("351_1", "¡LLeva los <color=#FC6142>globos</color> a lo más alto para<color=#FC6142> liberarlos!</color>");
        tutorialWoolyDialogSpa.Add("351_2", "¡Excelente, intentalo una vez más!");
        tutorialWoolyDialogSpa.Add("351_3", "¡Perfecto, ahora recolecta los que faltan!");

        tutorialWoolyDialogSpa.Add("328_1", "¡Golpea con blasters a los<color=#FC6142> globos</color> para reventarlos!");
        tutorialWoolyDialogSpa.Add("328_2", "¡Cuidado! <color=#FC6142>!los globos suben </color>si rompes bloques en su camino!");
        tutorialWoolyDialogSpa.Add("328_3", "¡También puedes liberar globos llevándolos a la cima!");

        tutorialWoolyDialogSpa.Add("426_1", "¡El <color=#FC6142>Laser automático</color> lanza un <color=#FC6142>rayo láser</color> cada tres turnos! ");
        tutorialWoolyDialogSpa.Add("426_2", "¡<color=#FC6142>Juega 3 turnos</color> para ver qué sucede!");

        tutorialWoolyDialogSpa.Add("434_1", "¡Haz tres coincidencias junto al dragon para activarlo!");
		tutorialWoolyDialogSpa.Add("434_2", "¡Bien! ¡Ya casi está cargado!");
		tutorialWoolyDialogSpa.Add("434_3", "¡Excelente!");

		tutorialWoolyDialogSpa.Add("501_1", "¡Los <color=#FC6142>Globos Voodie</color> suben al liberas bloques arriba de ellos!");
		tutorialWoolyDialogSpa.Add("501_2", "¡Evita que los<color=#FC6142> Globos Voodie</color> lleguen a la cima o perderás!");
		tutorialWoolyDialogSpa.Add("501_3", "¡Dispárales un<color=#FC6142> power up para destruírlos!</color>");
        tutorialWoolyDialogSpa.Add("501_4", "¡Perfecto, ahora<color=#FC6142> destruye los que faltan!</color>");

        // The « and » marks are ordinary characters, not escapes. Unlike a double quote, they need
        // no backslash inside a C# literal.
        tutorialWoolyDialogSpa.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogSpa.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogSpa.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogSpa.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogSpa.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogSpa.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogSpa.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogSpa.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogSpa.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogSpa.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogSpa.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogSpa.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogSpa.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogSpa.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogSpa.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogSpa.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogSpa.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogSpa.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogSpa.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // The local has the same name as the field, so "this." is needed to reach the field.
        // Without it the statement would assign the local to itself, the compiler would warn, and
        // the field would stay unset. The assignment only runs once every Add above has succeeded.
        this.tutorialWoolyDialogSpa = tutorialWoolyDialogSpa;


        // This table is built the same way as the one before it, and the two share key strings. A
        // key present in one table but absent from this one lets the same lookup succeed through
        // one field and return null through this field. Callers must guard for that, or the tables
        // must be kept aligned by hand.
        Hashtable tutorialWoolyDialogEng = new Hashtable();

        tutorialWoolyDialogEng.Add("1_1", "<color=#2c9aa9>Tap your paws</color> on 2 or more <color=#2c9aa9>Blocks</color> and clear the goals!.");
        tutorialWoolyDialogEng.Add("1_2", "<color=#2c9aa9>Spin</color> the board by <color=#2c9aa9>scrolling</color> left or right");
        tutorialWoolyDialogEng.Add("3_1", "Tap on <color=#2c9aa9>5 horizontal Blocks</color> to speed things up.");
        tutorialWoolyDialogEng.Add("3_2", "Meowght on! Use the Healthy Whiskers patented <color=#2c9aa9>KleptoSnacks</color> to get things done!");
        tutorialWoolyDialogEng.Add("3_3", "Tap on <color=#2c9aa9>5 vertical Blocks</color>");
        tutorialWoolyDialogEng.Add("5_1", "Tap on <color=#2c9aa9>9 Blocks</color> and form a powerful <color=#2c9aa9>Bomb.</color>");
        tutorialWoolyDialogEng.Add("7_1", "Tap on <color=#2c9aa9>11 Blocks</color> to witness true feline power!");
        tutorialWoolyDialogEng.Add("8_1", "Combine your <color=#2c9aa9>CAT POWERS</color> and have a blast!");
        tutorialWoolyDialogEng.Add("2_1", "Blast Blocks next to the <color=#2c9aa9>Yarn Balls</color> to collect them.");
        tutorialWoolyDialogEng.Add("4_1", "What a cat-astrophe! <color=#2c9aa9>KleptoCats</color> in peril! Stop pussyfooting around and help them down!");
        tutorialWoolyDialogEng.Add("9_0", "Guapo, don't forget I'm in a hurry, can you help me speed things up?");
        tutorialWoolyDialogEng.Add("9_1", "<color=#2c9aa9>Select </color><color=#FC6142>Guapo's Paw.</color>");
        tutorialWoolyDialogEng.Add("9_2", "<color=#2c9aa9>Guapo's Paw </color> <color=#FC6142>blasts one Block.</color> <color=#2c9aa9> Use it as much as you like,  only for this Level.</color>");
        tutorialWoolyDialogEng.Add("13_1", "<color=#2c9aa9>Select </color> <color=#FC6142>Rabano's Surfboard.</color>");
        tutorialWoolyDialogEng.Add("13_2", "<color=#2c9aa9>Rabano surfs away and </color><color=#FC6142>destroys a horizontal line.</color><color=#2c9aa9> Use it as much as you like,  only for this Level.</color>");
        tutorialWoolyDialogEng.Add("12_1", "What is this?!. Don't fear Guapo. I'll <color=#FC6142>blast</color> the Blocks with <color=#FC6142>Caution Tape</color> to collect them.");
        tutorialWoolyDialogEng.Add("16_1", "<color=#2c9aa9>Select </color><color=#FC6142>Ghost's Flame.</color>");
        tutorialWoolyDialogEng.Add("16_2", "<color=#FC6142>Ghost </color>wanders through every Block in a <color=#FC6142>vertical line.</color><color=#2c9aa9> Use it as much as you like,  only for this Level.</color>");
        tutorialWoolyDialogEng.Add("17_1", "Ok, I'll <color=#FC6142>blast Blocks next to the Magic Boxes</color> to get rid of them.");
        tutorialWoolyDialogEng.Add("18_1", "<color=#2c9aa9>Select </color><color=#FC6142>Sandi's Watermelon.</color>");
        tutorialWoolyDialogEng.Add("18_2", "<color=#FC6142>Sandi's Watermelon smashes a big area.</color><color=#2c9aa9> Use it as much as you like, only for this Level.</color>");
        tutorialWoolyDialogEng.Add("35_1", "I guess if I <color=#FC6142>include the Blocks with a Spider Web</color> in my blasts I'll get rid of it.");
        tutorialWoolyDialogEng.Add("21_1", "<color=#2c9aa9>Select </color><color=#FC6142>Pixel's Wand.</color>");
        tutorialWoolyDialogEng.Add("21_2", "<color=#FC6142>Pixel</color><color=#2c9aa9> destroys</color><color=#FC6142> all the Blocks of the same color.</color><color=#2c9aa9> Use it as much as you like only for this Level.</color>");
        tutorialWoolyDialogEng.Add("6_1", "OMG! Is that GemDog?! Why is it pretending to be a <color=#FC6142>Bandit Dog?</color>");
        tutorialWoolyDialogEng.Add("6_2", "<color=#FC6142>Don't</color><color=#2c9aa9> let Bandits reach the </color><color=#FC6142>top!</color>");
        tutorialWoolyDialogEng.Add("6_3", "I'll <color=#FC6142>hit the Bandit dogs</color> with <color=#FC6142>falling Blocks</color> to stop them.");
        tutorialWoolyDialogEng.Add("28_1", "More Magic Boxes! Now with <color=#FC6142>Colored Swords.</color>");
        tutorialWoolyDialogEng.Add("28_2", "Let's blast Blocks of <color=#FC6142>the same color of the sword</color> next to the boxes to collect them.");
        tutorialWoolyDialogEng.Add("28_3", "Power-ups work as well!");
        tutorialWoolyDialogEng.Add("46_1", "Guapo,  what are these sticky Blocks and how can we get rid of them?");
        tutorialWoolyDialogEng.Add("46_3", "<color=#FC6142>Blasting Blocks next to the Slimes</color> destroys them and prevents them from multiplying.");
        tutorialWoolyDialogEng.Add("46_4", "<color=#2c9aa9>Slime </color><color=#FC6142>generates more slime</color> <color=#2c9aa9>if you don't hit it!</color>");
        tutorialWoolyDialogEng.Add("58_1", "I'll break those <color=#FC6142>Shields</color> with <color=#FC6142>Power-ups</color> or <color=#FC6142>Combo Rewards!</color>");
        tutorialWoolyDialogEng.Add("71_1", "Hey, a <color=#FC6142>Cardboard Box!</color> I'll blast Blocks next to it to collect it and reveal the Block inside.");
        tutorialWoolyDialogEng.Add("89_1", "Buttons are in the way! Blasting Blocks next to a<color=#FC6142> Yarn Ball with Buttons</color> might release it!");
        tutorialWoolyDialogEng.Add("89_2", "It worked! Now, same thing to collect the<color=#FC6142>Yarn Ball</color>. ");
        // Only text between < and > is parsed as rich-text markup. The escaped quotes around the
        // question mark reach the screen as plain characters, just like the letters around them.
        tutorialWoolyDialogEng.Add("111_1", "<color=#FC6142>Surprise Box!</color> I'll blast Blocks of the same color as the <color=#FC6142>\"?\"</color> to open it");
        tutorialWoolyDialogEng.Add("111_2", "<color=#FC6142>Power-ups and Combo Rewards</color>! work as well!");
        tutorialWoolyDialogEng.Add("130_1", "OMG! I need that <color=#FC6142>Rainbow Rupee!</color> I'll <color=#FC6142>combine</color> it with Blocks of the <color=#FC6142>same color</color> to get it!");
        tutorialWoolyDialogEng.Add("130_2", "Seems the<color=#FC6142> Rainbow Rupee</color> changes color every turn.");
        tutorialWoolyDialogEng.Add("143_1", "Woah! A <color=#FC6142>Time Bomb!</color> I have to blast Blocks next to it <color=#FC6142>before it gets to \"0\"!</color>");
        tutorialWoolyDialogEng.Add("143_2", "<color=#FC6142>Power-ups</color> and <color=#FC6142>Combo Rewards</color> also work.");
        tutorialWoolyDialogEng.Add("152_1", "Yum! I'll <color=#FC6142>blast</color> Blocks of the <color=#FC6142>same color</color> as those delicious <color=#FC6142>Candies</color> to take them home with me.");
        tutorialWoolyDialogEng.Add("152_2", "<color=#FC6142>Power-ups</color> and <color=#FC6142>Combo Rewards</color> also do the trick.");
        tutorialWoolyDialogEng.Add("160_1", "Careful! I better <color=#FC6142>avoid</color> blasting the <color=#FC6142>Poison Candy</color> with Power-ups or Combo Rewards.");
        tutorialWoolyDialogEng.Add("160_2", "I'll bring the Poison Candy to the <color=#FC6142>ground </color>to remove it.");
        tutorialWoolyDialogEng.Add("176_1", "Bandits Dogs are now stronger! A <color=#FC6142>falling Block</color> should knock off that <color=#FC6142>Umbrella Hat.</color>");
        tutorialWoolyDialogEng.Add("176_2", "Yes! Now again so it doesn't reach the top!");
        tutorialWoolyDialogEng.Add("186_1", "Guapo, let's blast these Blocks and see what happens.");
        tutorialWoolyDialogEng.Add("186_2", "Oh no! The <color=#FC6142>Slime Jar</color> generates <color=#FC6142>Slime Blocks!</color> And it can't be destroyed!");
        tutorialWoolyDialogEng.Add("201_1", "How pretty! I'll blast Blocks next to that <color=#FC6142>Gum Machine</color> to collect a treat! ");
        tutorialWoolyDialogEng.Add("212_1", "Oh no! Gem Dog is caged! I can't stand it! Blasting Blocks <color=#FC6142>next to the Jail</color> should open it.");
        tutorialWoolyDialogEng.Add("226_1", "Look Guapo, I'll break that <color=#FC6142>Hourglass</color> by blasting Blocks <color=#FC6142>next to it.</color>");
        tutorialWoolyDialogEng.Add("226_2", "Cool!, Hourglasses give me<color=#FC6142> 3 extra moves!</color>");
        tutorialWoolyDialogEng.Add("251_1", "Oh! <color=#FC6142> Ancestral Totems!</color> I'll blast Blocks next to one to<color=#FC6142> spin</color> it and change the <color=#FC6142>image.</color>");
        tutorialWoolyDialogEng.Add("251_2", "Matching all the Totems with the<color=#FC6142> same image</color> will let me collect them!");
        tutorialWoolyDialogEng.Add("251_3", "Excellent, now again.");

        tutorialWoolyDialogEng.Add("237_1", "Light for the way back! I'll blast Blocks next to the <color=#FC6142>Lit Torch</color> to get it!");
        tutorialWoolyDialogEng.Add("276_1", "More obstacles, they are <color=#FC6142> Reinforced Shields!</color>");
        tutorialWoolyDialogEng.Add("276_2", "Hitting the Reinforced Shield with <color=#FC6142>Power-ups or Combo Rewards</color> should knock the swords off!");
        tutorialWoolyDialogEng.Add("276_3", "This Reinforced Shield needs <color=#FC6142>3 hits</color> to be broken!");

        tutorialWoolyDialogEng.Add("351_1", "Take the <color=#FC6142>balloons</color> to the top to <color=#FC6142>collect them!</color>");
        tutorialWoolyDialogEng.Add("351_2", "Excellent, do it one more time!");
        tutorialWoolyDialogEng.Add("351_3", "Perfect, now collect them all!");

        tutorialWoolyDialogEng.Add("328_1", "Hit the<color=#FC6142> balloons </color>with blasters to burst them!");
        tutorialWoolyDialogEng.Add("328_2", "Beware, <color=#FC6142>balloons go up</color> if you break blocks in its way!");
        tutorialWoolyDialogEng.Add("328_3", "You can also <color=#FC6142>free balloons </color>by taking them to the top!");

        tutorialWoolyDialogEng.Add("426_1", "The <color=#FC6142>automatic Laser</color> destroys a row of blocks every <color=#FC6142>3 turns</color>!");
        tutorialWoolyDialogEng.Add("426_2", "<color=#FC6142>Play 3 moves</color> and see what happens!");

        tutorialWoolyDialogEng.Add("434_1", "Make <color=#FC6142>three matches</color> next to a <color=#FC6142>dragon</color> to activate it!");
		tutorialWoolyDialogEng.Add("434_2", "Great! Almost charged!");
		tutorialWoolyDialogEng.Add("434_3", "Excellent!");

        tutorialWoolyDialogEng.Add("501_1", "<color=#FC6142>Voodie Balloons</color> go up if you release blocks above them!");
		tutorialWoolyDialogEng.Add("501_2", "Dont let any <color=#FC6142>Voddie Ballon</color> get to the top!");
		tutorialWoolyDialogEng.Add("501_3", "<color=#FC6142>Hit with blasters</color> the balloons to burst them!");
		tutorialWoolyDialogEng.Add("501_4", "Perfect, now you can stop them!");

		tutorialWoolyDialogEng.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogEng.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogEng.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogEng.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogEng.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogEng.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogEng.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogEng.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogEng.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogEng.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogEng.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogEng.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogEng.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogEng.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogEng.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogEng.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogEng.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogEng.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogEng.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // This table is stored only after the previous table has been fully built and stored. If
        // an Add here throws, the earlier field keeps its table, while this field and every later
        // one are not assigned by this constructor.
        this.tutorialWoolyDialogEng = tutorialWoolyDialogEng;


        // A Hashtable supports many concurrent readers alongside at most one writer. No Add runs
        // on this table after its field is set, so reading it from several places afterwards needs
        // no locking.
        Hashtable tutorialWoolyDialogFre = new Hashtable();

        tutorialWoolyDialogFre.Add("1_1", "<color=#2c9aa9>Donne un petit coup de patte</color> sur un groupe de 2\u00A0<color=#2c9aa9>blocs</color> ou plus pour gagner\u00A0!");
        tutorialWoolyDialogFre.Add("1_2", "Fais <color=#2c9aa9>pivoter</color> les blocs en faisant <color=#2c9aa9>glisser ton doigt</color> vers la droite ou la gauche");
        // Here the no-break space joins the count to the following noun, so wrapping cannot leave
        // "5" at the end of one line and the noun on the next.
        tutorialWoolyDialogFre.Add("3_1", "Appuie sur <color=#2c9aa9>5\u00A0blocs horizontaux</color> pour accélérer la cadence.");
        tutorialWoolyDialogFre.Add("3_2", "Chapristi\u00A0! Utilise cette délicieuse <color=#2c9aa9>kleptofriandise</color> pour terminer le niveau plus vite\u00A0! C'est recommandé par les vétérinaires\u00A0!");
        tutorialWoolyDialogFre.Add("3_3", "Appuie sur <color=#2c9aa9>5\u00A0blocs verticaux</color>");
        tutorialWoolyDialogFre.Add("5_1", "Appuie sur <color=#2c9aa9>9\u00A0blocs</color> pour créer une <color=#2c9aa9>bombe</color> surpuissante.");
        tutorialWoolyDialogFre.Add("7_1", "Appuie sur <color=#2c9aa9>11 blocs</color> pour découvrir ce qu'est la vraie puissance des chats\u00A0!");
        tutorialWoolyDialogFre.Add("8_1", "Combine tous tes <color=#2c9aa9>POUVOIRS FÉLINS</color> et fais tout sauter\u00A0!");
        tutorialWoolyDialogFre.Add("2_1", "Explose les blocs près des <color=#2c9aa9>pelotes de laine</color> pour les récupérer.");
        tutorialWoolyDialogFre.Add("4_1", "C'est une chatastrophe\u00A0! Les <color=#2c9aa9>KleptoChats</color> sont en danger\u00A0! Sors-toi les griffes des coussinets pour les aider\u00A0!");
        tutorialWoolyDialogFre.Add("9_0", "Guapo, j'ai pas de temps à perdre, tu peux m'aider\u00A0?");
        tutorialWoolyDialogFre.Add("9_1", "<color=#2c9aa9>Sélectionne la </color><color=#FC6142>papatte à Guapo</color>.");
        tutorialWoolyDialogFre.Add("9_2", "La <color=#2c9aa9>papatte à Guapo</color> fait exploser <color=#FC6142>un bloc</color>.<color=#2c9aa9>Tu peux l'utiliser autant que tu veux pendant ce niveau.</color>");
        tutorialWoolyDialogFre.Add("13_1", "<color=#2c9aa9>Sélectionne la</color> <color=#FC6142>planche de Rabano</color>.");
        tutorialWoolyDialogFre.Add("13_2", "<color=#2c9aa9>Rabano va surfer</color> et <color=#FC6142>détruire une ligne horizontale</color>.<color=#2c9aa9>Tu peux l'utiliser autant que tu veux pendant ce niveau.</color>");
        tutorialWoolyDialogFre.Add("12_1", "Qu'est-ce que c'est que ça\u00A0? N'aie pas peur, Guapo. Je vais faire <color=#FC6142>exploser</color> les blocs avec de la <color=#FC6142>rubalise</color> pour les récupérer.");
        tutorialWoolyDialogFre.Add("16_1", "<color=#2c9aa9>Sélectionne</color> la <color=#FC6142>flamme de Fantôme</color>.");
        tutorialWoolyDialogFre.Add("16_2", "<color=#FC6142>Fantôme</color> va errer à travers une <color=#FC6142>ligne verticale</color>.<color=#2c9aa9>Tu peux l'utiliser autant que tu veux pendant ce niveau</color>.");
        tutorialWoolyDialogFre.Add("17_1", "Bon, je vais faire <color=#FC6142>exploser les blocs près des boîtes magiques</color> pour nous en débarrasser.");
        tutorialWoolyDialogFre.Add("18_1", "<color=#2c9aa9>Sélectionne</color> la <color=#FC6142>pastèque de Sandi</color>.");
        tutorialWoolyDialogFre.Add("18_2", "<color=#FC6142>La pastèque de Sandi écrase toute une zone</color>.<color=#2c9aa9>Tu peux l'utiliser autant que tu veux pendant ce niveau.</color>");
        tutorialWoolyDialogFre.Add("35_1", "J'imagine que si je fais <color=#FC6142>exploser les blocs recouverts par les toiles</color>, je vais pouvoir m'en débarrasser.");
        tutorialWoolyDialogFre.Add("21_1", "<color=#2c9aa9>Sélectionne</color> la <color=#FC6142>baguette de Pixel</color>.");
        tutorialWoolyDialogFre.Add("21_2", "<color=#FC6142>Pixel</color> <color=#2c9aa9>va détruire</color> <color=#FC6142>tous les blocs de la même couleur</color>. <color=#2c9aa9>Tu peux l'utiliser autant que tu veux pendant ce niveau.</color>");
        tutorialWoolyDialogFre.Add("6_1", "QUOI\u00A0? C'est Chien-gemme\u00A0? Pourquoi est-ce qu'il se fait passer pour un <color=#FC6142>chienapan</color>\u00A0?");
        tutorialWoolyDialogFre.Add("6_2", "<color=#FC6142>Ne laisse pas</color> <color=#2c9aa9>les chienapans atteindre</color> <color=#FC6142>le sommet\u00A0!</color>");

        tutorialWoolyDialogFre.Add("6_3", "Je vais <color=#FC6142>frapper les chienapans</color> avec les blocs qui vont <color=#FC6142>tomber</color> pour les arrêter.");
        tutorialWoolyDialogFre.Add("28_1", "Encore des boîtes magiques\u00A0! Mais cette fois-ci, les épées sont <color=#FC6142>colorées</color>.");
        tutorialWoolyDialogFre.Add("28_2", "Faisons exploser des blocs de la <color=#FC6142>même couleur que les épées</color> pour nous en débarrasser.");
        tutorialWoolyDialogFre.Add("28_3", "Les bonus, ça marche aussi\u00A0!");
        tutorialWoolyDialogFre.Add("46_1", "Guapo, pourquoi on ne peut pas se débarrasser de ces blocs gluants\u00A0?");
        tutorialWoolyDialogFre.Add("46_3", "<color=#FC6142>Exploser les blocs près de la gelée</color>, ça la détruit et ça l'empêche de se répandre.");
        tutorialWoolyDialogFre.Add("46_4", "La <color=#2c9aa9>gelée</color> <color=#FC6142>se répand</color> <color=#2c9aa9>si tu ne fais rien</color>\u00A0!");
        tutorialWoolyDialogFre.Add("58_1", "Je vais briser ces <color=#FC6142>boucliers</color> avec des <color=#FC6142>bonus</color> ou avec des <color=#FC6142>combo-cadeaux</color>\u00A0!");
        tutorialWoolyDialogFre.Add("71_1", "Hé, c'est un <color=#FC6142>carton</color>\u00A0! Je vais faire exploser les blocs à côté pour voir ce qu'il contient.");
        tutorialWoolyDialogFre.Add("89_1", "Oh, des boutons\u00A0! Faire exploser les blocs près des <color=#FC6142>pelotes à bouton</color> devrait permettre de les libérer\u00A0!");
        tutorialWoolyDialogFre.Add("89_2", "Ça a marché\u00A0! Maintenant, récupère la <color=#FC6142>pelote</color>.");
        tutorialWoolyDialogFre.Add("111_1", "Une <color=#FC6142>surprise</color>\u00A0! Je vais faire exploser les blocs de la même couleur que le <color=#FC6142>?</color> pour découvrir ce que c'est");
        tutorialWoolyDialogFre.Add("111_2", "Les <color=#FC6142>bonus et les combo-cadeaux</color>, ça marche aussi\u00A0!");
        tutorialWoolyDialogFre.Add("130_1", "Oh\u00A0! Il me faut cette <color=#FC6142>gemme arc-en-ciel</color>\u00A0! Je vais la <color=#FC6142>combiner</color> avec des blocs de la <color=#FC6142>même couleur</color>\u00A0!");
        tutorialWoolyDialogFre.Add("130_2", "On dirait bien que la <color=#FC6142>gemme arc-en-ciel</color> change de couleur à chaque tour.");
        tutorialWoolyDialogFre.Add("143_1", "Oh\u00A0! Un <color=#FC6142>détonateur</color>\u00A0! Il faut faire exploser les blocs juste à côté avant que le <color=#FC6142>décompte n'arrive à 0</color>\u00A0!");
        tutorialWoolyDialogFre.Add("143_2", "Les <color=#FC6142>bonus</color> et les <color=#FC6142>combo-cadeaux</color>, ça marche aussi\u00A0!");
        tutorialWoolyDialogFre.Add("152_1", "Miam\u00A0! Je vais <color=#FC6142>faire exploser</color> les blocs de la <color=#FC6142>même couleur</color> que les <color=#FC6142>bonbons</color> pour les récupérer.");
        tutorialWoolyDialogFre.Add("152_2", "Les <color=#FC6142>bonus</color> et les <color=#FC6142>combo-cadeaux</color>, ça marche aussi\u00A0!");
        tutorialWoolyDialogFre.Add("160_1", "Attention\u00A0! Il faut <color=#FC6142>éviter</color> de faire exploser le <color=#FC6142>bonbon empoisonné</color> avec des bonus ou des combo-cadeaux.");
        tutorialWoolyDialogFre.Add("160_2", "Je vais faire tomber le bonbon empoisonné <color=#FC6142>tout en bas</color> pour nous en débarrasser.");
        tutorialWoolyDialogFre.Add("176_1", "Les chienapans sont encore plus forts\u00A0! Faire <color=#FC6142>tomber</color> un bloc devrait leur retirer leurs <color=#FC6142>chapeaux</color>.");
        tutorialWoolyDialogFre.Add("176_2", "Miaou\u00A0! Encore une fois pour qu'ils n'atteignent pas le sommet\u00A0!");
        tutorialWoolyDialogFre.Add("186_1", "Guapo, faisons exploser ces blocs pour voir.");
        tutorialWoolyDialogFre.Add("186_2", "Oh non\u00A0! Le <color=#FC6142>bocal de gelée</color> déverse des <color=#FC6142>blocs de gelée</color>\u00A0! Et on ne peut pas le détruire\u00A0!");
        tutorialWoolyDialogFre.Add("201_1", "Oh, chat alors\u00A0! Je vais faire exploser les blocs près du <color=#FC6142>distributeur</color> pour recevoir une friandise\u00A0!");
        tutorialWoolyDialogFre.Add("212_1", "Oh non\u00A0! Chien-gemme est prisonnier\u00A0! Je vais faire exploser les blocs près de sa <color=#FC6142>cage</color> pour le libérer.");
        tutorialWoolyDialogFre.Add("226_1", "Regarde, Guapo. Je vais briser ce <color=#FC6142>sablier</color> en faisant exploser les blocs <color=#FC6142>juste à côté</color>.");
        tutorialWoolyDialogFre.Add("226_2", "Trop bien\u00A0! Le sablier nous a donné <color=#FC6142>3 tours bonus</color>\u00A0!");
        tutorialWoolyDialogFre.Add("251_1", "Oh\u00A0! Des <color=#FC6142>totems ancestraux</color>\u00A0! Je vais faire exploser les blocs près d'eux pour les faire <color=#FC6142>pivoter</color> et changer l'<color=#FC6142>image</color>.");
        tutorialWoolyDialogFre.Add("251_2", "Si tous les totems affichent la <color=#FC6142>même image</color>, tu pourras les récupérer\u00A0!");
        tutorialWoolyDialogFre.Add("251_3", "Trrrop bien. Allez, encore une fois.");
        tutorialWoolyDialogFre.Add("237_1", "La nuit, tous les chats sont gris\u00A0! Je vais exploser les blocs près de la <color=#FC6142>lampe torche</color> pour l'allumer\u00A0!");
        tutorialWoolyDialogFre.Add("276_1", "Chapristi, encore des galères... Ces boucliers sont <color=#FC6142>renforcés</color>\u00A0!");
        tutorialWoolyDialogFre.Add("276_2", "Je vais utiliser des <color=#FC6142>bonus et des combo-cadeaux</color> pour retirer les épées de ce bouclier renforcé\u00A0!");
        tutorialWoolyDialogFre.Add("276_3", "Pour briser un bouclier renforcé, tu dois le toucher <color=#FC6142>3\u00A0fois</color>\u00A0!");

        tutorialWoolyDialogFre.Add("351_1", "Emmenez les <color=#FC6142>ballons</color> jusqu’en haut pour <color=#FC6142>les ramasser</color>");
        tutorialWoolyDialogFre.Add("351_2", "Excellent, recommencez!");
        tutorialWoolyDialogFre.Add("351_3", "Parfait, maintenant ramassez-les tous!");

        tutorialWoolyDialogFre.Add("328_1", "Touchez les <color=#FC6142>ballons</color> avec des blasters pour les exploser!");
        tutorialWoolyDialogFre.Add("328_2", "Attention, <color=#FC6142>les ballons montent</color> si vous brisez les blocs qui leur barrent le passage !");
        tutorialWoolyDialogFre.Add("328_3", "Vous pouvez également <color=#FC6142>libérer les ballons</color> en les emmenant jusqu’en haut !");

        tutorialWoolyDialogFre.Add("426_1", "Le <color=#FC6142>laser automatique</color> détruit une rangée de blocs tous les <color=#FC6142>3 tours</color> !");
        tutorialWoolyDialogFre.Add("426_2", "<color=#FC6142>Faites 3</color> coups et voyez le résultat !");

        tutorialWoolyDialogFre.Add("434_1", "Faites <color=#FC6142>trois correspondances</color> à côté d’un <color=#FC6142>laser manuel</color> pour l’activer!");
		tutorialWoolyDialogFre.Add("434_2", "Parfait ! C’est presque chargé !");
		tutorialWoolyDialogFre.Add("434_3", "Excellent!");

        tutorialWoolyDialogFre.Add("501_1", "Les <color=#FC6142>ballons Voodie</color> montent si vous libérez des blocs au-dessus d’eux !");
		tutorialWoolyDialogFre.Add("501_2", "Ne laissez aucun <color=#FC6142>ballon Voodie</color> arriver au sommet!");
		tutorialWoolyDialogFre.Add("501_3", "<color=#FC6142>Touchez les ballons</color> avec des blasters pour les éclater !");
		tutorialWoolyDialogFre.Add("501_4", "Parfait, vous pouvez maintenant les arrêter !");

		tutorialWoolyDialogFre.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogFre.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogFre.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogFre.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogFre.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogFre.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogFre.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogFre.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogFre.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogFre.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogFre.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogFre.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogFre.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogFre.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogFre.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogFre.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogFre.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogFre.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogFre.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // After this assignment the local and the field refer to the same Hashtable object. Any
        // further Add through either name would show up through both, which is why all entries are
        // added before the table is published here.
        this.tutorialWoolyDialogFre = tutorialWoolyDialogFre;


        // Keys and values are stored as object. A reader indexing this field gets an object that
        // must be cast to string. Using "as string" turns a missing key into null, whereas an
        // explicit cast of null also yields null, and either case has to be checked before
        // display.
        Hashtable tutorialWoolyDialogDeu = new Hashtable();

        tutorialWoolyDialogDeu.Add("1_1", "<color=#2c9aa9>Tippe</color> auf 2 oder mehr <color=#2c9aa9>Blöcke</color> und erfülle die Ziele!");
        tutorialWoolyDialogDeu.Add("1_2", "<color=#2c9aa9>Scrolle</color> nach links oder rechts, um das Brett zu <color=#2c9aa9>drehen</color>.");
        tutorialWoolyDialogDeu.Add("3_1", "Tippe auf <color=#2c9aa9>eine waagerechte 5er-Reihe</color>, damit es schneller geht.");
        tutorialWoolyDialogDeu.Add("3_2", "Super! Mit den patentierten <color=#2c9aa9>Klepto-Snacks</color> von Schnurrina geht es richtig rund!");
        tutorialWoolyDialogDeu.Add("3_3", "Tippe auf <color=#2c9aa9>eine vertikale 5er-Reihe</color>.");
        tutorialWoolyDialogDeu.Add("5_1", "Tippe auf <color=#2c9aa9>eine 9er-Gruppe</color>, um eine <color=#2c9aa9>Bombe</color> zu erhalten.");
        tutorialWoolyDialogDeu.Add("7_1", "Tippe auf <color=#2c9aa9>eine 11er-Gruppe</color>, um wahre Katzenstärke zu entfesseln!");
        tutorialWoolyDialogDeu.Add("8_1", "Kombiniere <color=#2c9aa9>KATZENKRÄFTE</color> für die volle Sprengkraft!");
        tutorialWoolyDialogDeu.Add("2_1", "Zerstöre Blöcke neben <color=#2c9aa9>Wollknäueln</color>, um sie einzusammeln.");
        tutorialWoolyDialogDeu.Add("4_1", "Was für eine Katzastrophe! <color=#2c9aa9>Klepto-Katzen</color> sind in Gefahr! Hilf ihnen, schnell!");
        // The apostrophe in this line is a typographic character, not an ASCII quote. Like the
        // umlauts elsewhere in this table, it is stored as the single Unicode character written
        // here.
        tutorialWoolyDialogDeu.Add("9_0", "Guapo, ich hab’s eilig. Kannst du mir etwas unter die Tatzen greifen?");
        tutorialWoolyDialogDeu.Add("9_1", "<color=#2c9aa9>Wähle </color><color=#FC6142>Guapos Pfote.</color>");
        tutorialWoolyDialogDeu.Add("9_2", "<color=#2c9aa9>Guapos Pfote</color> <color=#FC6142>sprengt einen Block.</color> <color=#2c9aa9>Nutze sie in diesem Level so oft, wie du möchtest.</color>");
        tutorialWoolyDialogDeu.Add("13_1", "<color=#2c9aa9>Wähle</color> <color=#FC6142>Rábanos Surfbrett.</color>");
        tutorialWoolyDialogDeu.Add("13_2", "<color=#2c9aa9>Rábano surft davon </color><color=#FC6142>und zerstört eine Reihe.</color><color=#2c9aa9> Nutze das in diesem Level so oft, wie du möchtest.</color>");
        tutorialWoolyDialogDeu.Add("12_1", "Was ist da los? Keine Sorge, Guapo. Ich <color=#FC6142>sprenge</color> die Blöcke mit <color=#FC6142>Absperrband</color>, um sie zu sammeln.");
        tutorialWoolyDialogDeu.Add("16_1", "<color=#2c9aa9>Wähle </color><color=#FC6142>Geistis Flamme.</color>");
        tutorialWoolyDialogDeu.Add("16_2", "<color=#FC6142>Geisti</color> wandert durch jeden Block in einer <color=#FC6142>Spalte.</color><color=#2c9aa9> Nutze das in diesem Level so oft, wie du möchtest.</color>");
        tutorialWoolyDialogDeu.Add("17_1", "Okay, ich <color=#FC6142>sprenge Blöcke neben den Zaubertruhen</color>, um sie zu entfernen.");
        tutorialWoolyDialogDeu.Add("18_1", "<color=#2c9aa9>Wähle </color><color=#FC6142>Melonies Melone.</color>");
        tutorialWoolyDialogDeu.Add("18_2", "<color=#FC6142>Melonies Melone sprengt einen großen Bereich.</color><color=#2c9aa9> Nutze sie in diesem Level so oft, wie du möchtest.</color>");
        tutorialWoolyDialogDeu.Add("35_1", "Ich muss wohl beim Sprengen <color=#FC6142>die Blöcke mit Spinnweben einschließen</color>, um sie loszuwerden.");
        tutorialWoolyDialogDeu.Add("21_1", "<color=#2c9aa9>Wähle </color><color=#FC6142>Pixels Zauberstab.</color>");
        tutorialWoolyDialogDeu.Add("21_2", "<color=#FC6142>Pixel</color><color=#2c9aa9> zerstört</color><color=#FC6142> alle Blöcke derselben Farbe.</color><color=#2c9aa9> Nutze das in diesem Level so oft, wie du möchtest.</color>");
        tutorialWoolyDialogDeu.Add("6_1", "OMG! Ist das Edelsteinhund? Warum tut er so, als sei er ein <color=#FC6142>Banditenhund?</color>");
        tutorialWoolyDialogDeu.Add("6_2", "<color=#FC6142>Verhindere,</color><color=#2c9aa9> dass die Banditen </color><color=#FC6142>die Spitze erreichen!</color>");

        tutorialWoolyDialogDeu.Add("6_3", "<color=#FC6142>Triff die Banditenhunde</color> mit <color=#FC6142>fallenden Blöcken</color>, um sie aufzuhalten.");
        tutorialWoolyDialogDeu.Add("28_1", "Mehr Zaubertruhen! Dieses Mal haben sie <color=#FC6142>farbige Schwertern</color>.");
        tutorialWoolyDialogDeu.Add("28_2", "Sprenge neben den Truhen Blöcke <color=#FC6142>in der Farbe des Schwerts</color>, um sie zu sammeln.");
        tutorialWoolyDialogDeu.Add("28_3", "Power-ups funktionieren auch!");
        tutorialWoolyDialogDeu.Add("46_1", "Guapo, was sind das für klebrige Blöcke und wie werden wir sie los?");
        tutorialWoolyDialogDeu.Add("46_3", "<color=#FC6142>Sprenge Blöcke neben Schleim</color>, um ihn zu zerstören und an der Ausbreitung zu hindern.");
        tutorialWoolyDialogDeu.Add("46_4", "<color=#2c9aa9>Schleim </color><color=#FC6142>erzeugt mehr Schleim,</color> <color=#2c9aa9>wenn du ihn nicht entfernst!</color>");
        tutorialWoolyDialogDeu.Add("58_1", "Zerstöre diese <color=#FC6142>Schilde</color> mit <color=#FC6142>Power-ups</color> oder <color=#FC6142>Kombi-Belohnungen</color>!");
        tutorialWoolyDialogDeu.Add("71_1", "Oh, ein <color=#FC6142>Pappkarton!</color> Sprenge die Blöcke daneben, um den Block darin zu enthüllen.");
        tutorialWoolyDialogDeu.Add("89_1", "Die Knöpfe sind im Weg! Sprenge Blöcke neben <color=#FC6142>Wollknäueln mit Knöpfen</color>, um sie freizusetzen!");
        tutorialWoolyDialogDeu.Add("89_2", "Das hat funktioniert! Jetzt sammle das <color=#FC6142>Wollknäuel</color> auf die gleiche Weise ein.");
        tutorialWoolyDialogDeu.Add("111_1", "<color=#FC6142>Überraschungstruhe!</color> Sprenge Blöcke in der Farbe des <color=#FC6142>\"?\"</color>, um sie zu öffnen.");
        tutorialWoolyDialogDeu.Add("111_2", "<color=#FC6142>Power-ups und Kombi-Belohnungen</color> funktionieren auch!");
        tutorialWoolyDialogDeu.Add("130_1", "OMG! Ich brauche die <color=#FC6142>Regenbogen-Rupie!</color> <color=#FC6142>Kombiniere</color> sie mit Blöcken der <color=#FC6142>gleichen Farbe</color>, um sie zu holen!");
        tutorialWoolyDialogDeu.Add("130_2", "Die<color=#FC6142> Regenbogen-Rupie</color> scheint nach jedem Zug die Farbe zu wechseln.");
        tutorialWoolyDialogDeu.Add("143_1", "Oje! Eine <color=#FC6142>Zeitbombe</color>! Sprenge Blöcke daneben, <color=#FC6142>bevor sie \"0\" erreicht!</color>");
        tutorialWoolyDialogDeu.Add("143_2", "<color=#FC6142>Power-ups</color> und <color=#FC6142>Kombi-Belohnungen</color> funktionieren auch.");
        tutorialWoolyDialogDeu.Add("152_1", "Lecker! <color=#FC6142>Sprenge</color> Blöcke der <color=#FC6142>gleichen Farbe</color> wie diese <color=#FC6142>Bonbons</color>, um sie einzusammeln.");
        tutorialWoolyDialogDeu.Add("152_2", "<color=#FC6142>Power-ups</color> und <color=#FC6142>Kombi-Belohnungen</color> funktionieren auch.");
        tutorialWoolyDialogDeu.Add("160_1", "Vorsicht! <color=#FC6142>Vermeide</color> es, das <color=#FC6142>giftige Bonbon</color> durch Power-ups oder Kombi-Belohnungen zu sprengen.");
        tutorialWoolyDialogDeu.Add("160_2", "Lass das giftige Bonbon <color=#FC6142>ganz nach unten</color> fallen, um es zu entfernen.");
        tutorialWoolyDialogDeu.Add("176_1", "Die Banditenhunde sind jetzt stärker! Beseitige den <color=#FC6142>Schirm</color> mit einem <color=#FC6142>fallenden Block</color>.");
        tutorialWoolyDialogDeu.Add("176_2", "Ja! Und jetzt noch einmal, bevor er die Spitze erreicht!");
        tutorialWoolyDialogDeu.Add("186_1", "Guapo, lass uns die Blöcke sprengen. Was wohl passiert?");
        tutorialWoolyDialogDeu.Add("186_2", "Oh nein! Das <color=#FC6142>Schleimglas</color> erzeugt mehr <color=#FC6142>Schleimblöcke!</color> Und es kann nicht zerstört werden!");
        tutorialWoolyDialogDeu.Add("201_1", "Wie hübsch! Sprenge Blöcke neben dem <color=#FC6142>Kaugummiautomat</color>, um ein Leckerli zu erhalten!");
        tutorialWoolyDialogDeu.Add("212_1", "Oh nein! Edelsteinhund ist gefangen! Sprenge Blöcke <color=#FC6142>neben dem Käfig</color>, um ihn zu öffnen.");
        tutorialWoolyDialogDeu.Add("226_1", "Sieh mal, Guapo. Die <color=#FC6142>Sanduhr</color> zerbricht, wenn man Blöcke <color=#FC6142>daneben</color> sprengt.");
        tutorialWoolyDialogDeu.Add("226_2", "Toll! Sanduhren verleihen <color=#FC6142>3 Bonuszüge!</color>");
        tutorialWoolyDialogDeu.Add("251_1", "Oh! <color=#FC6142>Ahnentotems</color>! Sprenge benachbarte Blöcke, um eins zu <color=#FC6142>drehen</color>, sodass sich das <color=#FC6142>Bild</color> ändert.");
        tutorialWoolyDialogDeu.Add("251_2", "Wenn alle Totems <color=#FC6142>das gleiche Bild</color> zeigen, kann man sie einsammeln.");
        tutorialWoolyDialogDeu.Add("251_3", "Sehr gut! Und jetzt noch einmal.");
        tutorialWoolyDialogDeu.Add("237_1", "Ein Licht für den Rückweg! Sprenge Blöcke neben der <color=#FC6142>Fackel</color>, um sie zu holen.");
        tutorialWoolyDialogDeu.Add("276_1", "Noch mehr Hindernisse! Das sind <color=#FC6142>verstärkte Schilde</color>!");
        tutorialWoolyDialogDeu.Add("276_2", "<color=#FC6142>Power-ups und Kombi-Belohnungen</color> sollten die Schwerter von den verstärkten Schilden entfernen können!");
        tutorialWoolyDialogDeu.Add("276_3", "Dieser verstärkte Schild bricht erst nach <color=#FC6142>3 Treffern</color>!");

        tutorialWoolyDialogDeu.Add("351_1", "Bring die Ballons hoch, um sie einzusammeln.");
        tutorialWoolyDialogDeu.Add("351_2", "Ausgezeichnet. Jetzt noch einmal!");
        tutorialWoolyDialogDeu.Add("351_3", "Perfekt. Sammle sie alle ein!");

        tutorialWoolyDialogDeu.Add("328_1", "Triff Ballons mit Blastern, um sie zu zerplatzen!");
        tutorialWoolyDialogDeu.Add("328_2", "Achtung: Ballons steigen auf, wenn du Hindernisse zerstörst.");
        tutorialWoolyDialogDeu.Add("328_3", "Du befreist Ballons, wenn du sie nach oben bringst!");

        tutorialWoolyDialogDeu.Add("426_1", "Der Automatiklaser zerstört alle 3 Runden eine Blockreihe!");
        tutorialWoolyDialogDeu.Add("426_2", "Mach 3 Züge und schau was passiert!");

        tutorialWoolyDialogDeu.Add("434_1", "Aktiviere einen Handlaser, indem du 3-mal daneben kombinierst.");
		tutorialWoolyDialogDeu.Add("434_2", "Toll! Fast aufgeladen!");
		tutorialWoolyDialogDeu.Add("434_3", "Exzellent!");

		tutorialWoolyDialogDeu.Add("501_1", "Voodie-Ballons steigen auf, wenn du Blöcke darüber entfernst!");
        tutorialWoolyDialogDeu.Add("501_2", "Lass die Voodie-Ballons nicht nach oben kommen!");
        tutorialWoolyDialogDeu.Add("501_3", "Triff Ballons mit Blastern, um sie zu zerplatzen!");
        tutorialWoolyDialogDeu.Add("501_4", "Toll! Jetzt kannst du sie stoppen!");

        tutorialWoolyDialogDeu.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogDeu.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogDeu.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogDeu.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogDeu.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogDeu.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogDeu.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogDeu.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogDeu.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogDeu.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogDeu.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogDeu.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogDeu.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogDeu.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogDeu.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogDeu.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogDeu.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogDeu.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogDeu.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // The local goes out of scope when the constructor returns, but the table stays alive
        // because the field now holds the only reference to it.
        this.tutorialWoolyDialogDeu = tutorialWoolyDialogDeu;


        // Add is used instead of assigning through the indexer. A repeated key in the calls below
        // therefore throws an ArgumentException during construction, instead of silently replacing
        // the earlier text the way table[key] = value would.
        Hashtable tutorialWoolyDialogPor = new Hashtable();

        tutorialWoolyDialogPor.Add("1_1", "<color=#2c9aa9>Coloque a sua patinha sobre </color>2 ou mais <color=#2c9aa9>blocos</color> para cumprir o objetivo!");
        tutorialWoolyDialogPor.Add("1_2", "<color=#2c9aa9>Gire</color> o cilindro <color=#2c9aa9>deslizando</color> para a direita ou esquerda");
        tutorialWoolyDialogPor.Add("3_1", "Toque em <color=#2c9aa9>5 blocos na horizontal</color> para acelerar as coisas.");
        tutorialWoolyDialogPor.Add("3_2", "Minhau! Use os <color=#2c9aa9>Petiscos Gatunos</color> patenteados da Real Gatin para dar conta do recado!");
        tutorialWoolyDialogPor.Add("3_3", "Toque em <color=#2c9aa9>5 blocos na vertical</color>");
        tutorialWoolyDialogPor.Add("5_1", "Toque em <color=#2c9aa9>9 blocos</color> e forme uma <color=#2c9aa9>bomba</color> poderosa.");
        tutorialWoolyDialogPor.Add("7_1", "Toque em <color=#2c9aa9>11 blocos</color> para ver o que é poder felino!");
        tutorialWoolyDialogPor.Add("8_1", "Combine seus <color=#2c9aa9>PODERES FELINOS</color> para bombar!");
        tutorialWoolyDialogPor.Add("2_1", "Estoure blocos ao lado dos <color=#2c9aa9>novelos</color> para coletá-los.");
        tutorialWoolyDialogPor.Add("4_1", "Mas que gatástrofe! Os <color=#2c9aa9>Gatos Gatunos</color> estão em perigo! Pare de enrolar esse fio e vá ajudar!");
        tutorialWoolyDialogPor.Add("9_0", "Guapo, você lembra que eu estou com pressa, né? Dá pra agilizar?");
        tutorialWoolyDialogPor.Add("9_1", "<color=#2c9aa9>Selecione a </color><color=#FC6142>Pata de Guapo.</color>");
        tutorialWoolyDialogPor.Add("9_2", "A <color=#2c9aa9>Pata de Guapo</color> <color=#FC6142>explode um bloco.</color> <color=#2c9aa9> Use quantas vezes quiser neste nível.</color>");
        tutorialWoolyDialogPor.Add("13_1", "<color=#2c9aa9>Selecione a </color> <color=#FC6142>Prancha do Rabano</color>.");
        tutorialWoolyDialogPor.Add("13_2", "<color=#2c9aa9>Rabano vai embora surfando e </color><color=#FC6142>destruindo uma linha horizontal</color>.<color=#2c9aa9> Use quantas vezes quiser neste nível.</color>");
        tutorialWoolyDialogPor.Add("12_1", "O que é isso?! Não tema, Guapo. Eu vou <color=#FC6142>explodir</color> os blocos com essa <color=#FC6142>fita de isolamento</color> para coletá-los.");
        tutorialWoolyDialogPor.Add("16_1", "<color=#2c9aa9>Selecione a </color><color=#FC6142>Chama Fantasma.</color>");
        tutorialWoolyDialogPor.Add("16_2", "O <color=#FC6142>Fantasma</color> passa por todos os blocos em uma <color=#FC6142>linha vertical</color>.<color=#2c9aa9> Use quantas vezes quiser neste nível.</color>");
        tutorialWoolyDialogPor.Add("17_1", "Tá! Eu vou <color=#FC6142>explodir blocos perto das caixas mágicas</color> para me livrar delas.");
        tutorialWoolyDialogPor.Add("18_1", "<color=#2c9aa9>Selecione a </color><color=#FC6142>Melancia da Mel</color>.");
        tutorialWoolyDialogPor.Add("18_2", "A <color=#FC6142>Melancia da Mel destroça uma área grande</color>.<color=#2c9aa9> Use quantas vezes quiser neste nível.</color>");
        tutorialWoolyDialogPor.Add("35_1", "Acho que se <color=#FC6142>incluir blocos com teia de aranha</color> nas explosões, eu me livro delas.");
        tutorialWoolyDialogPor.Add("21_1", "<color=#2c9aa9>Selecione a </color><color=#FC6142>Varinha de Pixel</color>.");
        tutorialWoolyDialogPor.Add("21_2", "<color=#FC6142>Pixel</color><color=#2c9aa9> destrói</color><color=#FC6142> todos os blocos da mesma cor.</color><color=#2c9aa9> Use quantas vezes quiser neste nível.</color>");
        tutorialWoolyDialogPor.Add("6_1", "AI, NÃO! É o Joinha?! Por que ele está fingindo ser um <color=#FC6142>Cão Bandido</color>?");
        tutorialWoolyDialogPor.Add("6_2", "<color=#FC6142>Não</color><color=#2c9aa9> deixe os Bandidos chegarem ao </color><color=#FC6142>topo!</color>");

        tutorialWoolyDialogPor.Add("6_3", "Vou <color=#FC6142>acertar os Cães Bandidos</color> com <color=#FC6142>blocos em queda</color> para impedi-los.");
        tutorialWoolyDialogPor.Add("28_1", "Mais caixas mágicas! Agora com <color=#FC6142>Espadas Coloridas</color>.");
        tutorialWoolyDialogPor.Add("28_2", "Vamos estourar os blocos com <color=#FC6142>a mesma cor da espada</color> ao lado das caixas para coletá-las.");
        tutorialWoolyDialogPor.Add("28_3", "Os poderes também funcionam!");
        tutorialWoolyDialogPor.Add("46_1", "Guapo, o que são esses blocos grudentos e como vamos nos livrar deles?");
        tutorialWoolyDialogPor.Add("46_3", "<color=#FC6142>Explodir blocos ao lado de gosmas</color> os destrói e evita que se multipliquem.");
        tutorialWoolyDialogPor.Add("46_4", "A <color=#2c9aa9>gosma</color> <color=#FC6142>gera mais gosma</color> <color=#2c9aa9>se você não a acertar!</color>");
        tutorialWoolyDialogPor.Add("58_1", "Eu vou quebrar os <color=#FC6142>escudos</color> com <color=#FC6142>poderes</color> ou <color=#FC6142>recompensas de combo!</color>");
        tutorialWoolyDialogPor.Add("71_1", "Ei, é uma <color=#FC6142>caixa de papelão!</color> Vou estourar blocos ao lado dela para coletá-la e revelar o bloco escondido dentro.");
        tutorialWoolyDialogPor.Add("89_1", "Há botões no caminho! Estourar blocos ao lado de um <color=#FC6142>novelo com botões</color> pode liberá-lo!");
        tutorialWoolyDialogPor.Add("89_2", "Funcionou! Agora, faça o mesmo para coletar o <color=#FC6142>novelo</color>.");
        tutorialWoolyDialogPor.Add("111_1", "<color=#FC6142>Caixa-surpresa!</color> Vou estourar blocos da mesma cor que a <color=#FC6142>\"?\"</color> para abri-la");
        tutorialWoolyDialogPor.Add("111_2", "<color=#FC6142>Poderes e recompensas de combo</color> também servem!");
        tutorialWoolyDialogPor.Add("130_1", "Gente, e preciso daquela <color=#FC6142>Rúpia Arco-Íris!</color> Vou <color=#FC6142>combiná-la</color> com blocos da <color=#FC6142>mesma cor</color> para obtê-la!");
        tutorialWoolyDialogPor.Add("130_2", "Pelo visto, a <color=#FC6142>Rúpia Arco-Íris</color> muda de cor a cada rodada.");
        tutorialWoolyDialogPor.Add("143_1", "Opa! É uma <color=#FC6142>bomba relógio</color>! Tenho que explodir blocos ao lado dela <color=#FC6142>antes que chegue a \"0\"</color>!");
        tutorialWoolyDialogPor.Add("143_2", "<color=#FC6142>Poderes</color> e <color=#FC6142>recompensas de combo</color> também servem.");
        tutorialWoolyDialogPor.Add("152_1", "Nham! Vou <color=#FC6142>explodir</color> blocos da <color=#FC6142>mesma cor</color> que esses <color=#FC6142>doces</color> deliciosos para levá-los para casa comigo.");
        tutorialWoolyDialogPor.Add("152_2", "<color=#FC6142>Poderes</color> e <color=#FC6142>recompensas de combo</color> também servem.");
        tutorialWoolyDialogPor.Add("160_1", "Cuidado! É melhor eu <color=#FC6142>evitar</color> explodir o <color=#FC6142>doce veneno</color> com poderes ou recompensas de combo.");
        tutorialWoolyDialogPor.Add("160_2", "Vou levar o doce veneno até o <color=#FC6142>chão</color> para removê-lo.");
        tutorialWoolyDialogPor.Add("176_1", "Os Cães Bandidos ficaram mais fortes! Um <color=#FC6142>bloco em queda</color> deve derrubar aquele <color=#FC6142>chapéu de sombrinha.</color>");
        tutorialWoolyDialogPor.Add("176_2", "Isso! Agora, repita! Evite que ele chegue no topo!");
        tutorialWoolyDialogPor.Add("186_1", "Guapo, vamos estourar esses blocos e ver no que dá.");
        tutorialWoolyDialogPor.Add("186_2", "Ai, não! O <color=#FC6142>pote de gosma</color> gera <color=#FC6142>blocos gosmentos</color>! E ele não pode ser destruído!");
        tutorialWoolyDialogPor.Add("201_1", "Que lindo! Vou estourar blocos ao lado da <color=#FC6142>máquina de chiclete</color> para receber um petisco!");
        tutorialWoolyDialogPor.Add("212_1", "Ai, não! O Joinha foi aprisionado! Não pode ser! Estourar blocos <color=#FC6142>ao lado da jaula</color> deve abri-la.");
        tutorialWoolyDialogPor.Add("226_1", "Veja, Guapo, eu vou quebrar a <color=#FC6142>ampulheta</color> estourando os blocos <color=#FC6142>ao lado dela</color>.");
        tutorialWoolyDialogPor.Add("226_2", "Legal! As ampulhetas me dão <color=#FC6142> 3 jogadas a mais!</color>");
        tutorialWoolyDialogPor.Add("251_1", "Ah! <color=#FC6142> Totens ancestrais</color>! Vou explodir blocos ao lado de um para <color=#FC6142> girá-lo</color> e mudar a <color=#FC6142>imagem.</color>");
        tutorialWoolyDialogPor.Add("251_2", "Combine todos os totens com as <color=#FC6142>mesmas imagens</color> para poder coletar!");
        tutorialWoolyDialogPor.Add("251_3", "Excelente. De novo.");
        tutorialWoolyDialogPor.Add("237_1", "Luz para a volta! Vou estourar blocos perto da <color=#FC6142>tocha acesa</color> para obtê-la!");
        tutorialWoolyDialogPor.Add("276_1", "Mais obstáculos. Estes são os <color=#FC6142>escudos reforçados!</color>");
        tutorialWoolyDialogPor.Add("276_2", "Acertar <color=#FC6142>poderes e recompensas de combo</color> nos escudos reforçados deve derrubar as espadas!");
        tutorialWoolyDialogPor.Add("276_3", "Este escudo reforçado precisa de <color=#FC6142>3 acertos</color> para quebrar!");

        tutorialWoolyDialogPor.Add("351_1", "Leve os balões até o topo para obtê-los");
        tutorialWoolyDialogPor.Add("351_2", "Excelente, faça isso mais uma vez!");
        tutorialWoolyDialogPor.Add("351_3", "Perfeito, agora obtenha todos eles!");

        tutorialWoolyDialogPor.Add("328_1", "Acerte os Balões com blasters e eles estourarão!");
        tutorialWoolyDialogPor.Add("328_2", "Cuidado, os Balões sobem se você quebrar os blocos em seu caminho");
        tutorialWoolyDialogPor.Add("328_3", "Você também pode libertar balões levando-os até o topo!");

        tutorialWoolyDialogPor.Add("426_1", "O laser automático destrói uma linha de blocos a cada 3 rodadas!");
        tutorialWoolyDialogPor.Add("426_2", "Execute 3 jogadas e veja o que acontece!");

        tutorialWoolyDialogPor.Add("434_1", "Faça três combinações ao lado de um laser manual e ele será ativado");
		tutorialWoolyDialogPor.Add("434_2", "Ótimo! Está quase carregado!");
		tutorialWoolyDialogPor.Add("434_3", "Excelente!");

        tutorialWoolyDialogPor.Add("501_1", "Balões de voodie sobem se você liberar os blocos acima deles!");
        tutorialWoolyDialogPor.Add("501_2", "Não deixe nenhum balão de voodie chegar ao topo!");
        tutorialWoolyDialogPor.Add("501_3", "Acerte os balões com blasters e eles estourarão!");
        tutorialWoolyDialogPor.Add("501_4", "Perfeito, agora você pode detê-los!");

		tutorialWoolyDialogPor.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogPor.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogPor.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogPor.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogPor.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogPor.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogPor.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogPor.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogPor.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogPor.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogPor.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogPor.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogPor.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogPor.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogPor.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogPor.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogPor.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogPor.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogPor.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // From here on this field serves lookups for as long as the component lives. Nothing else
        // in this constructor touches the table again.
        this.tutorialWoolyDialogPor = tutorialWoolyDialogPor;


        // The tables are created anew whenever this constructor runs, so every instance of the
        // component carries its own fourteen Hashtables. Memory for dialog text therefore grows
        // with the number of instances, not once per program.
        Hashtable tutorialWoolyDialogIta = new Hashtable();

        tutorialWoolyDialogIta.Add("1_1", "<color=#2c9aa9>Tocca con le zampe</color> 2 o più <color=#2c9aa9>blocchi</color> e completa gli obiettivi!");
        tutorialWoolyDialogIta.Add("1_2", "<color=#2c9aa9>Fai girare</color> il tabellone <color=#2c9aa9>scorrendo</color> verso destra o verso sinistra.");
        tutorialWoolyDialogIta.Add("3_1", "Tocca <color=#2c9aa9>5 blocchi orizzontali</color> per completare prima il tuo obiettivo.");
        tutorialWoolyDialogIta.Add("3_2", "Miao! Usa i <color=#2c9aa9>KleptoSnack</color> prodotti dalla Royal Felin per una zampa in più!");
        tutorialWoolyDialogIta.Add("3_3", "Tocca <color=#2c9aa9>5 blocchi verticali</color>");
        tutorialWoolyDialogIta.Add("5_1", "Tocca <color=#2c9aa9>9 blocchi</color> e crea una potente <color=#2c9aa9>bomba</color>.");
        tutorialWoolyDialogIta.Add("7_1", "Tocca <color=#2c9aa9>11 blocchi</color> per assistere a una vera esplosione di potenza felina!");
        tutorialWoolyDialogIta.Add("8_1", "Combina i tuoi <color=#2c9aa9>POTERI FELINI</color> e goditi l'esplosione!");
        tutorialWoolyDialogIta.Add("2_1", "Distruggi i blocchi accanto ai <color=#2c9aa9>gomitoli di lana</color> per raccoglierli.");
        tutorialWoolyDialogIta.Add("4_1", "Che gattastrofe! I <color=#2c9aa9>KleptoGatti</color> sono in pericolo! Smettila di pettinarti i baffi e corri ad aiutarli!");

        tutorialWoolyDialogIta.Add("9_0", "Guapo, non dimenticarti che ho una certa fretta. Mi aiuti a velocizzare un po' le cose?");

        tutorialWoolyDialogIta.Add("9_1", "<color=#2c9aa9>Seleziona</color> la <color=#FC6142>zampa di Guapo</color>.");

        tutorialWoolyDialogIta.Add("9_2", "La <color=#2c9aa9>zampa di Guapo</color> <color=#FC6142>distrugge 1 blocco</color>. <color=#2c9aa9>Potrai usarla quanto vorrai, ma solo in questo livello.</color>");
        tutorialWoolyDialogIta.Add("13_1", "<color=#2c9aa9>Seleziona</color> la <color=#FC6142>tavola da surf di Ravanello</color>.");
        tutorialWoolyDialogIta.Add("13_2", "<color=#2c9aa9>Ravanello</color> <color=#FC6142>distrugge 1 linea orizzontale</color> surfando. <color=#2c9aa9>Potrai usarlo quanto vorrai, ma solo in questo livello.</color>");
        tutorialWoolyDialogIta.Add("12_1", "Questo cos'è?! Non temere, Guapo. <color=#FC6142>Distruggerò</color> i blocchi con del <color=#FC6142>nastro protettivo</color> per raccoglierli.");
        tutorialWoolyDialogIta.Add("16_1", "<color=#2c9aa9>Seleziona</color> la <color=#FC6142>fiamma di Fantasma</color>.");
        tutorialWoolyDialogIta.Add("16_2", "<color=#FC6142>Fantasma</color> aleggia su tutti i blocchi lungo una <color=#FC6142>linea verticale</color>. <color=#2c9aa9>Potrai usarlo quanto vorrai, ma solo in questo livello.</color>");
        tutorialWoolyDialogIta.Add("17_1", "Ok, <color=#FC6142>distruggerò i blocchi vicino alle scatole magiche</color> per sbarazzarmene.");
        tutorialWoolyDialogIta.Add("18_1", "<color=#2c9aa9>Seleziona</color> il <color=#FC6142>cocomero di Cocomerina</color>.");
        tutorialWoolyDialogIta.Add("18_2", "<color=#FC6142>Il cocomero di Cocomerina distrugge un'ampia area.</color> <color=#2c9aa9>Potrai usarlo quanto vorrai, ma solo in questo livello.</color>");
        tutorialWoolyDialogIta.Add("35_1", "Suppongo che <color=#FC6142>includendo i blocchi coperti da una ragnatela</color> nelle mie esplosioni, me ne sbarazzerò.");
        tutorialWoolyDialogIta.Add("21_1", "<color=#2c9aa9>Seleziona</color> la <color=#FC6142>bacchetta di Pixel</color>.");
        tutorialWoolyDialogIta.Add("21_2", "<color=#FC6142>Pixel</color> <color=#FC6142>distrugge</color> <color=#2c9aa9>tutti i blocchi di uno stesso colore</color>. <color=#2c9aa9>Potrai usarlo quanto vorrai, ma solo in questo livello.</color>");
        tutorialWoolyDialogIta.Add("6_1", "Per tutti i baffi! Ma quello è CaneGemma?! Perché sta fingendo di essere un <color=#FC6142>cane bandito</color>?");
        tutorialWoolyDialogIta.Add("6_2", "<color=#FC6142>Non</color> <color=#2c9aa9>permettere ai banditi di raggiungere</color> la <color=#FC6142>cima</color>!");

        tutorialWoolyDialogIta.Add("6_3", "<color=#FC6142>Colpirò i cani banditi</color> e li fermerò <color=#FC6142>facendo cadere dei blocchi</color>.");
        tutorialWoolyDialogIta.Add("28_1", "Altre scatole magiche! Questa volta con delle <color=#FC6142>spade colorate</color>.");
        tutorialWoolyDialogIta.Add("28_2", "Distruggi i blocchi <color=#FC6142>dello stesso colore della spada</color> vicino alle scatole per raccoglierle.");
        tutorialWoolyDialogIta.Add("28_3", "Anche i potenziamenti sono efficaci!");
        tutorialWoolyDialogIta.Add("46_1", "Guapo, cosa sono questi blocchi appiccicosi? E come possiamo sbarazzarcene?");
        tutorialWoolyDialogIta.Add("46_3", "<color=#FC6142>Distruggi i blocchi accanto agli slime</color> per eliminarli e per impedire che si moltiplichino.");
        tutorialWoolyDialogIta.Add("46_4", "Uno <color=#2c9aa9>slime</color> <color=#FC6142>genera altri slime</color> <color=#2c9aa9>se non lo colpisci!</color>");
        tutorialWoolyDialogIta.Add("58_1", "Distruggerò quegli <color=#FC6142>scudi</color> con dei <color=#FC6142>potenziamenti</color> o con dei <color=#FC6142>bonus combo</color>!");
        tutorialWoolyDialogIta.Add("71_1", "Ehi, una <color=#FC6142>scatola di cartone</color>! Distruggerò i blocchi accanto a essa per rivelare il blocco all'interno.");
        tutorialWoolyDialogIta.Add("89_1", "I bottoni ci stanno intralciando! Distruggi i blocchi vicino a un <color=#FC6142>gomitolo di lana con bottoni</color> per provare a liberarlo!");
        tutorialWoolyDialogIta.Add("89_2", "Ha funzionato! Ora, fai lo stesso per raccogliere il <color=#FC6142>gomitolo di lana</color>.");
        tutorialWoolyDialogIta.Add("111_1", "Una <color=#FC6142>scatola a sorpresa</color>! Distruggerò i blocchi dello stesso colore del simbolo <color=#FC6142>\"?\"</color> per aprirla.");
        tutorialWoolyDialogIta.Add("111_2", "Anche <color=#FC6142>i potenziamenti e i bonus combo</color> sono efficaci!");
        tutorialWoolyDialogIta.Add("130_1", "Per mille felini! Quel <color=#FC6142>diamante arcobaleno</color> deve essere mio! Lo <color=#FC6142>combinerò</color> con dei blocchi dello <color=#FC6142>stesso colore</color> per raccoglierlo!");
        tutorialWoolyDialogIta.Add("130_2", "Pare che il <color=#FC6142>diamante arcobaleno</color> cambi colore a ogni turno.");
        tutorialWoolyDialogIta.Add("143_1", "Wow! Una <color=#FC6142>bomba a orologeria</color>! Devo distruggere i blocchi accanto a essa <color=#FC6142>prima che il timer arrivi a \"0\"!</color>");
        // The tags here nest: an inner <color> opens before the outer one closes. The parser
        // closes the innermost span first, then returns to the outer span's color until its own
        // </color>. Because both spans use the same code, the whole phrase renders in one color.
        tutorialWoolyDialogIta.Add("143_2", "Anche i <color=#FC6142>potenziamenti<color=#FC6142> e i </color>bonus combo</color> sono efficaci.");
        tutorialWoolyDialogIta.Add("152_1", "Gnam! <color=#FC6142>Distruggerò</color> i blocchi dello <color=#FC6142>stesso colore</color> di quei deliziosi <color=#FC6142>dolcetti</color> per portarli a casa con me.");
        tutorialWoolyDialogIta.Add("152_2", "Anche i <color=#FC6142>potenziamenti<color=#FC6142> e i </color>bonus combo</color> possono essere decisivi.");
        tutorialWoolyDialogIta.Add("160_1", "Attenzione! È meglio <color=#FC6142>evitare</color> di distruggere il <color=#FC6142>dolcetto avvelenato</color> con i potenziamenti o i bonus combo.");
        tutorialWoolyDialogIta.Add("160_2", "Porterò il dolcetto avvelenato alla <color=#FC6142>base del tabellone</color> per rimuoverlo.");
        tutorialWoolyDialogIta.Add("176_1", "I cani banditi sono diventati più forti! Un <color=#FC6142>blocco cadente</color> dovrebbe riuscire a far cadere quel <color=#FC6142>cappello a ombrello</color>.");
        tutorialWoolyDialogIta.Add("176_2", "Sì! Un'altra volta, così non raggiungerà la cima!");
        tutorialWoolyDialogIta.Add("186_1", "Guapo, distruggiamo i blocchi e vediamo cosa succede.");
        tutorialWoolyDialogIta.Add("186_2", "Oh no! Il <color=#FC6142>barattolo di slime</color> genera <color=#FC6142>blocchi di slime</color>! Ma può essere distrutto!");
        tutorialWoolyDialogIta.Add("201_1", "Che bello! Distruggerò i blocchi accanto a quel <color=#FC6142>distributore di caramelle</color> per raccogliere un dolcino!");
        tutorialWoolyDialogIta.Add("212_1", "Oh no! CaneGemma è in gabbia! Non riesco a guardare! Distruggi i blocchi <color=#FC6142>vicino alla cella</color> per provare ad aprirla.");
        tutorialWoolyDialogIta.Add("226_1", "Guarda, Guapo. Romperò quella <color=#FC6142>clessidra</color> distruggendo i blocchi <color=#FC6142>che ha accanto</color>.");
        tutorialWoolyDialogIta.Add("226_2", "Forte! Le clessidre conferiscono <color=#FC6142>3 mosse extra</color>!");
        tutorialWoolyDialogIta.Add("251_1", "Oh! Dei <color=#FC6142>totem ancestrali</color>! Distruggerò i blocchi accanto a uno di essi per <color=#FC6142>ruotarlo</color> e cambiare l'<color=#FC6142>immagine</color>.");
        tutorialWoolyDialogIta.Add("251_2", "Abbina tutti i totem con la <color=#FC6142>stessa immagine</color> per poterli raccogliere!");
        tutorialWoolyDialogIta.Add("251_3", "Eccellente, ora un'altra volta.");

        tutorialWoolyDialogIta.Add("237_1", "Una luce per il ritorno! Distruggerò i blocchi vicino alla <color=#FC6142>fiaccola accesa</color> per raccoglierla!");
        tutorialWoolyDialogIta.Add("276_1", "Altri ostacoli... Sono degli <color=#FC6142>scudi rinforzati</color>!");
        tutorialWoolyDialogIta.Add("276_2", "Colpisci lo scudo rinforzato con <color=#FC6142>potenziamenti o bonus combo</color> per far cadere le spade!");
        tutorialWoolyDialogIta.Add("276_3", "Servono <color=#FC6142>3 colpi</color> per rompere questo scudo rinforzato!");

        tutorialWoolyDialogIta.Add("351_1", "Porta i palloncini in cima per raccoglierli");
        tutorialWoolyDialogIta.Add("351_2", "Eccellente, fallo un'altra volta!");
        tutorialWoolyDialogIta.Add("351_3", "Perfetto, adesso raccoglili tutti!");

        tutorialWoolyDialogIta.Add("328_1", "Colpisci i palloncini con i blaster per farli scoppiare!");
        tutorialWoolyDialogIta.Add("328_2", "Fa' attenzione, i palloncini salgono verso l'alto se rompi i blocchi nella loro traiettoria");
        tutorialWoolyDialogIta.Add("328_3", "Puoi anche liberare i palloncini portandoli in cima!");

        tutorialWoolyDialogIta.Add("426_1", "Il laser automatico distrugge una riga di blocchi ogni 3 turni!");
        tutorialWoolyDialogIta.Add("426_2", "Gioca 3 mosse e sta' a vedere cosa succede!");

        tutorialWoolyDialogIta.Add("434_1", "Fai tre abbinamenti accanto a un laser manuale per attivarlo");
		tutorialWoolyDialogIta.Add("434_2", "Grande! È quasi carico!");
		tutorialWoolyDialogIta.Add("434_3", "Eccellente!");

		tutorialWoolyDialogIta.Add("501_1", "I palloncini Voodie vanno verso l'alto se liberi i blocchi sopra di loro!");
        tutorialWoolyDialogIta.Add("501_2", "Non lasciare che alcun palloncino Voodie arrivi in cima!");
        tutorialWoolyDialogIta.Add("501_3", "Colpisce i palloncini con i blaster per farli scoppiare!");
        tutorialWoolyDialogIta.Add("501_4", "Perfetto, adesso puoi fermarli!");

        tutorialWoolyDialogIta.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogIta.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogIta.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogIta.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogIta.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogIta.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogIta.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogIta.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogIta.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogIta.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogIta.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogIta.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogIta.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogIta.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogIta.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogIta.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogIta.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogIta.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogIta.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // Stored only after the last Add, so a reader of this field sees either its previous value
        // or the complete table, never a partial one from this constructor.
        this.tutorialWoolyDialogIta = tutorialWoolyDialogIta;


        // These strings have no spaces between words, and the color tags sit directly against the
        // characters. This works because the rich-text parser finds tags by their angle brackets,
        // not by surrounding whitespace.
        Hashtable tutorialWoolyDialogSimCh = new Hashtable();

        tutorialWoolyDialogSimCh.Add("1_1", "<color=#2c9aa9>用小爪子</color>碰2个或多个<color=#2c9aa9>方块</color>，清除目标！");
        tutorialWoolyDialogSimCh.Add("1_2", "向左或向右<color=#2c9aa9>拨</color>，<color=#2c9aa9>转动</color>多彩板");
        tutorialWoolyDialogSimCh.Add("3_1", "点击<color=#2c9aa9>一横排5个方块</color>，加快清除速度。");
        tutorialWoolyDialogSimCh.Add("3_2", "喵喵来啦！用获得健康猫须专利的<color=#2c9aa9>小偷猫零食</color>把事情搞定！");
        tutorialWoolyDialogSimCh.Add("3_3", "点击<color=#2c9aa9>一竖排5个方块</color>");
        tutorialWoolyDialogSimCh.Add("5_1", "点击<color=#2c9aa9>9个方块</color>，形成强力<color=#2c9aa9>炸弹。</color>");
        tutorialWoolyDialogSimCh.Add("7_1", "点击<color=#2c9aa9>11个方块</color>，见证喵星人的威力！");
        tutorialWoolyDialogSimCh.Add("8_1", "合并<color=#2c9aa9>猫猫能量</color>，消除方块！");
        tutorialWoolyDialogSimCh.Add("2_1", "消掉<color=#2c9aa9>线团</color>旁边的方块，收集线团。");
        tutorialWoolyDialogSimCh.Add("4_1", "简直是猫猫大灾难！<color=#2c9aa9>小偷猫</color>遭遇陷阱！不要再偷偷摸摸到处晃了，赶快帮它们一把！");

        tutorialWoolyDialogSimCh.Add("9_0", "瓜波，我得赶进度，能不能帮我加快清除速度？");

        tutorialWoolyDialogSimCh.Add("9_1", "<color=#2c9aa9>选择</color><color=#FC6142>瓜波的爪子。</color>");

        // Here the spans are separated by literal spaces between "</color>" and "<color=". Those
        // spaces are drawn as visible gaps, unlike back-to-back spans, where nothing appears
        // between the colored runs.
        tutorialWoolyDialogSimCh.Add("9_2", "<color=#2c9aa9>瓜波的爪子</color> <color=#FC6142>能消掉一个方块。</color> <color=#2c9aa9>可以随便用，但是仅限这一关。</color>");
        tutorialWoolyDialogSimCh.Add("13_1", "<color=#2c9aa9>选择</color> <color=#FC6142>莱巴诺的冲浪板。</color>");
        tutorialWoolyDialogSimCh.Add("13_2", "<color=#2c9aa9>莱巴诺踩着冲浪板</color><color=#FC6142>摧毁一横排方块。</color><color=#2c9aa9>可以随便用，但是仅限这一关。</color>");
        tutorialWoolyDialogSimCh.Add("12_1", "这是什么？！不要怕瓜波。我会用<color=#FC6142>警示胶带</color><color=#FC6142>消掉</color>这些方块，然后收集它们。");
        tutorialWoolyDialogSimCh.Add("16_1", "<color=#2c9aa9>选择</color><color=#FC6142>幽灵的火焰。</color>");
        tutorialWoolyDialogSimCh.Add("16_2", "<color=#FC6142>幽灵</color>飘过<color=#FC6142>一竖排</color>上的每个方块。<color=#2c9aa9>可以随便用，但是仅限这一关。</color>");
        tutorialWoolyDialogSimCh.Add("17_1", "嗯，我要把<color=#FC6142>魔法箱旁边的方块消掉，</color>除掉魔法箱。");
        tutorialWoolyDialogSimCh.Add("18_1", "<color=#2c9aa9>选择</color><color=#FC6142>桑迪的西瓜。</color>");
        tutorialWoolyDialogSimCh.Add("18_2", "<color=#FC6142>桑迪的西瓜能毁掉一大块区域。</color><color=#2c9aa9>可以随便用，但是仅限这一关。</color>");
        tutorialWoolyDialogSimCh.Add("35_1", "我觉得要是能消掉<color=#FC6142>带蜘蛛网的方块</color>，就肯定能除掉这个蜘蛛网了。");
        tutorialWoolyDialogSimCh.Add("21_1", "<color=#2c9aa9>选择</color><color=#FC6142>皮克索的魔杖。</color>");
        tutorialWoolyDialogSimCh.Add("21_2", "<color=#FC6142>皮克索</color><color=#2c9aa9>能摧毁</color><color=#FC6142>所有相同颜色的方块。</color><color=#2c9aa9>可以随便用，但是仅限这一关。</color>");
        tutorialWoolyDialogSimCh.Add("6_1", "天哪！是宝石狗狗？！它为什么假扮成<color=#FC6142>强盗狗呢？</color>");
        tutorialWoolyDialogSimCh.Add("6_2", "<color=#FC6142>不要</color><color=#2c9aa9>让强盗抵达</color><color=#FC6142>顶部！</color>");

        tutorialWoolyDialogSimCh.Add("6_3", "我会使用<color=#FC6142>坠落的方块</color>，阻止<color=#FC6142>强盗狗</color>往上爬。");
        tutorialWoolyDialogSimCh.Add("28_1", "魔法箱又来啦！还带着<color=#FC6142>彩色宝剑。</color>");
        tutorialWoolyDialogSimCh.Add("28_2", "消掉魔法箱旁边与<color=#FC6142>宝剑的颜色相同的</color>方块，收集魔法箱。");
        tutorialWoolyDialogSimCh.Add("28_3", "道具也能用！");
        tutorialWoolyDialogSimCh.Add("46_1", "瓜波，这些黏糊糊的方块是什么呀，怎么能消掉？");
        tutorialWoolyDialogSimCh.Add("46_3", "<color=#FC6142>消掉黏液旁边的方块</color>以摧毁它们，防止它们复制自己。");
        tutorialWoolyDialogSimCh.Add("46_4", "<color=#2c9aa9>要是不消掉，</color><color=#2c9aa9>黏液</color><color=#FC6142>会生出更多黏液！</color>");
        tutorialWoolyDialogSimCh.Add("58_1", "我要用<color=#FC6142>道具</color>或<color=#FC6142>连击奖励</color>摧毁这些<color=#FC6142>护盾！</color>");
        tutorialWoolyDialogSimCh.Add("71_1", "喂，有个<color=#FC6142>纸箱子！</color>我要消掉旁边的方块，收集这个纸箱子，让箱子里的方块露出来。");
        tutorialWoolyDialogSimCh.Add("89_1", "纽扣要来啦！消掉<color=#FC6142>带纽扣的线团</color>旁边的方块也许能把纽扣弄下来！");
        tutorialWoolyDialogSimCh.Add("89_2", "奏效了！现在用同样的方法收集<color=#FC6142>线团</color>。");
        tutorialWoolyDialogSimCh.Add("111_1", "<color=#FC6142>惊喜盒！</color>我会消掉与<color=#FC6142>\"?\"</color>颜色相同的方块以打开它。");
        tutorialWoolyDialogSimCh.Add("111_2", "<color=#FC6142>道具和连击奖励</color>！也能用！");
        tutorialWoolyDialogSimCh.Add("130_1", "天哪！我需要那个<color=#FC6142>彩虹鲁比！</color>我要把<color=#FC6142>相同颜色的</color>方块<color=#FC6142>组合在一起</color>得到它！");
        tutorialWoolyDialogSimCh.Add("130_2", "<color=#FC6142>彩虹鲁比</color>似乎每次转动都会改变颜色。");
        tutorialWoolyDialogSimCh.Add("143_1", "哇！<color=#FC6142>定时炸弹！</color>我得赶着<color=#FC6142>它走到\"0\"之前消掉旁边的方块！</color>");
        tutorialWoolyDialogSimCh.Add("143_2", "<color=#FC6142>道具</color>和<color=#FC6142>连击奖励</color>也可以用。");
        tutorialWoolyDialogSimCh.Add("152_1", "好吃！我要<color=#FC6142>消掉</color>与这些美味<color=#FC6142>糖果</color><color=#FC6142>颜色相同</color>的方块，把糖果带回家。");
        tutorialWoolyDialogSimCh.Add("152_2", "<color=#FC6142>道具</color>和<color=#FC6142>连击奖励</color>也能用。");
        tutorialWoolyDialogSimCh.Add("160_1", "小心点！我最好<color=#FC6142>不要</color>用道具或连击奖励去消<color=#FC6142>毒糖果</color>。");
        tutorialWoolyDialogSimCh.Add("160_2", "我要把毒糖果弄到<color=#FC6142>地面上</color>以除掉它。");
        tutorialWoolyDialogSimCh.Add("176_1", "强盗狗变强了！用<color=#FC6142>坠落的方块</color>应该能打掉那顶<color=#FC6142>伞帽。</color>");
        tutorialWoolyDialogSimCh.Add("176_2", "太棒了！继续砸，不要让狗子爬到顶部！");
        tutorialWoolyDialogSimCh.Add("186_1", "瓜波，我们把这些方块消掉，看看会发生什么。");
        tutorialWoolyDialogSimCh.Add("186_2", "哦不！<color=#FC6142>黏液罐</color>会产生<color=#FC6142>黏液方块！</color>并且这种方块无法摧毁！");
        tutorialWoolyDialogSimCh.Add("201_1", "漂亮！我要把那个<color=#FC6142>口香糖机</color>旁边的方块消掉，收集口香糖！");
        tutorialWoolyDialogSimCh.Add("212_1", "哦不！宝石狗狗被关到笼子里啦！这个不能忍！消掉<color=#FC6142>狗笼旁边</color>的方块应该能打开它。");
        tutorialWoolyDialogSimCh.Add("226_1", "瓜波，我要消掉那个<color=#FC6142>沙漏</color><color=#FC6142>旁边</color>的方块，把沙漏打破。");
        tutorialWoolyDialogSimCh.Add("226_2", "太酷了！沙漏额外奖励了我<color=#FC6142>3步！</color>");
        tutorialWoolyDialogSimCh.Add("251_1", "哦！<color=#FC6142>祖先的图腾！</color>我要把旁边的方块消掉一个，<color=#FC6142>转动</color>图腾，更改<color=#FC6142>图像。</color>");
        tutorialWoolyDialogSimCh.Add("251_2", "将拥有<color=#FC6142>相同图像</color>的所有图腾配对就能把它们全部收集了！");
        tutorialWoolyDialogSimCh.Add("251_3", "厉害，再来一次。");
        tutorialWoolyDialogSimCh.Add("237_1", "照亮回来的路！我要消掉<color=#FC6142>火把</color>旁边的方块，拿到火把！");
        tutorialWoolyDialogSimCh.Add("276_1", "又来了好多障碍物，是<color=#FC6142>增强版护盾！</color>");
        tutorialWoolyDialogSimCh.Add("276_2", "用<color=#FC6142>道具或连击奖励</color>应该能把剑敲掉！");
        tutorialWoolyDialogSimCh.Add("276_3", "这个增强版护盾需要<color=#FC6142>3次击打</color>才能打破！");

        tutorialWoolyDialogSimCh.Add("351_1", "将气球带到顶端来收集它们");
        tutorialWoolyDialogSimCh.Add("351_2", "太棒了，再来一次！");
        tutorialWoolyDialogSimCh.Add("351_3", "完美，现在将它们全部收集起来！");

        tutorialWoolyDialogSimCh.Add("328_1", "使用爆破器击打气球来爆破它们！");
        tutorialWoolyDialogSimCh.Add("328_2", "注意，如果你打破挡住气球的障碍物，气球就会上升");
        tutorialWoolyDialogSimCh.Add("328_3", "你也可以通过将气球带到顶端来释放它们！");

        tutorialWoolyDialogSimCh.Add("426_1", "自动激光每3轮摧毁一行障碍物！");
        tutorialWoolyDialogSimCh.Add("426_2", "走3步，看看会发生什么！");

        tutorialWoolyDialogSimCh.Add("434_1", "在手动激光旁实现三次消除可激活它");
		tutorialWoolyDialogSimCh.Add("434_2", "太好了！蓄能就快好了！");
		tutorialWoolyDialogSimCh.Add("434_3", "太棒了！");

        tutorialWoolyDialogSimCh.Add("501_1", "如果你解除巫毒气球上方的障碍物，它们会上升！");
        tutorialWoolyDialogSimCh.Add("501_2", "不要让任何巫毒气球到达顶端！");
        tutorialWoolyDialogSimCh.Add("501_3", "使用爆破器击打气球来爆破它们！");
        tutorialWoolyDialogSimCh.Add("501_4", "完美，现在你可以阻止它们了！");

        tutorialWoolyDialogSimCh.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogSimCh.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogSimCh.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogSimCh.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogSimCh.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogSimCh.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogSimCh.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogSimCh.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogSimCh.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogSimCh.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogSimCh.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogSimCh.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogSimCh.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogSimCh.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogSimCh.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogSimCh.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogSimCh.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogSimCh.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogSimCh.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        this.tutorialWoolyDialogSimCh = tutorialWoolyDialogSimCh;


        // Changing the text of one key here affects only this field. The other tables keep their
        // own strings for the same key, so a wording change in one language does not carry over to
        // the others.
        Hashtable tutorialWoolyDialogTraCh = new Hashtable();

        tutorialWoolyDialogTraCh.Add("1_1", "<color=#2c9aa9>用你的腳掌</color>按 2 顆以上的<color=#2c9aa9>寶石</color>然後完成所有目標！");
        tutorialWoolyDialogTraCh.Add("1_2", "向左或向右<color=#2c9aa9>捲動</color>，<color=#2c9aa9>旋轉</color>遊戲板");
        tutorialWoolyDialogTraCh.Add("3_1", "按 <color=#2c9aa9>5 顆水平排列的寶石</color>以加快完成速度。");
        tutorialWoolyDialogTraCh.Add("3_2", "喵喵！用健康貓鬚的專利<color=#2c9aa9>神偷點心</color>來完成任務！");
        tutorialWoolyDialogTraCh.Add("3_3", "按 <color=#2c9aa9>5 顆垂直排列的寶石</color>");
        tutorialWoolyDialogTraCh.Add("5_1", "按 <color=#2c9aa9>9 顆寶石</color>製造一顆強大的<color=#2c9aa9>炸彈。</color>");
        tutorialWoolyDialogTraCh.Add("7_1", "按 <color=#2c9aa9>11 顆寶石</color>見證貓科動物真力量！");
        tutorialWoolyDialogTraCh.Add("8_1", "組合不同的<color=#2c9aa9>貓咪力量</color>產生大爆炸！");
        tutorialWoolyDialogTraCh.Add("2_1", "打碎<color=#2c9aa9>毛線球</color>旁邊的寶石來收集。");
        tutorialWoolyDialogTraCh.Add("4_1", "真是貓咪大災難！<color=#2c9aa9>神偷貓咪</color>有危險了！不要再到處抓抓，快幫牠們吧！");

        tutorialWoolyDialogTraCh.Add("9_0", "瓜普，別忘了我趕時間，你能幫我加快速度嗎？");

        tutorialWoolyDialogTraCh.Add("9_1", "<color=#2c9aa9>選擇</color><color=#FC6142>瓜普的腳掌。</color>");

        tutorialWoolyDialogTraCh.Add("9_2", "用<color=#2c9aa9>瓜普的腳掌</color><color=#FC6142>爆開一顆寶石。</color><color=#2c9aa9>可以無限次使用，但僅限這一關。</color>");
        tutorialWoolyDialogTraCh.Add("13_1", "<color=#2c9aa9>選擇</color><color=#FC6142>若巴諾的衝浪板。</color>");
        tutorialWoolyDialogTraCh.Add("13_2", "<color=#2c9aa9>若巴諾一邊衝浪，一邊</color><color=#FC6142>打碎一條水平線</color>。<color=#2c9aa9>可以無限次使用，但僅限這一關。</color>");
        tutorialWoolyDialogTraCh.Add("12_1", "這是什麼？！瓜普，不要害怕。我會把有<color=#FC6142>警戒線</color>的寶石<color=#FC6142>打碎</color>來收集。");
        tutorialWoolyDialogTraCh.Add("16_1", "<color=#2c9aa9>選擇</color><color=#FC6142>幽靈火焰。</color>");
        tutorialWoolyDialogTraCh.Add("16_2", "<color=#FC6142>幽靈</color>在<color=#FC6142>垂直線</color>的每顆寶石之間徘徊。<color=#2c9aa9>可以無限次使用，但僅限這一關。</color>");
        tutorialWoolyDialogTraCh.Add("17_1", "好，我會在<color=#FC6142>魔法盒旁邊打碎寶石</color>來消滅它。");
        tutorialWoolyDialogTraCh.Add("18_1", "<color=#2c9aa9>選擇</color><color=#FC6142>珊迪的西瓜。</color>");
        tutorialWoolyDialogTraCh.Add("18_2", "<color=#FC6142>珊迪的西瓜可以砸碎一大塊區域。</color><color=#2c9aa9>可以無限次使用，但僅限這一關。</color>");
        tutorialWoolyDialogTraCh.Add("35_1", "我想如果把<color=#FC6142>蜘蛛網</color>和其他寶石一起爆開，就能消滅它。");
        tutorialWoolyDialogTraCh.Add("21_1", "<color=#2c9aa9>選擇</color><color=#FC6142>皮克索的魔棒。</color>");
        tutorialWoolyDialogTraCh.Add("21_2", "<color=#FC6142>皮克索</color><color=#2c9aa9>會破壞</color><color=#FC6142>所有相同顏色的寶石。</color><color=#2c9aa9>可以無限次使用，但僅限這一關。</color>");
        tutorialWoolyDialogTraCh.Add("6_1", "我的天啊！那是寶石狗嗎？！為什麼假裝成<color=#FC6142>強盜狗？</color>");
        tutorialWoolyDialogTraCh.Add("6_2", "<color=#FC6142>不要</color><color=#2c9aa9>讓強盜跑到</color><color=#FC6142>最上面！</color>");

        tutorialWoolyDialogTraCh.Add("6_3", "我會用<color=#FC6142>掉落的寶石</color>打<color=#FC6142>強盜狗</color>來阻止牠們。");
        tutorialWoolyDialogTraCh.Add("28_1", "更多魔法盒！現在使用<color=#FC6142>彩劍。</color>");
        tutorialWoolyDialogTraCh.Add("28_2", "讓我們在盒子旁邊打碎<color=#FC6142>和劍相同顏色的</color>寶石來收集。");
        tutorialWoolyDialogTraCh.Add("28_3", "威力道具也可以用！");
        tutorialWoolyDialogTraCh.Add("46_1", "瓜普，這些黏黏的寶石是什麼，要怎樣才能消滅？");
        tutorialWoolyDialogTraCh.Add("46_3", "<color=#FC6142>在黏液旁邊打寶石</color>就能消滅並防止繼續繁殖。");
        tutorialWoolyDialogTraCh.Add("46_4", "<color=#2c9aa9>如果不打碎黏液，</color><color=#FC6142>就會產生更多黏液</color><color=#2c9aa9>。</color>");
        tutorialWoolyDialogTraCh.Add("58_1", "我會用<color=#FC6142>威力道具</color>或<color=#FC6142>連擊獎勵</color>打碎<color=#FC6142>盾牌</color>！");
        tutorialWoolyDialogTraCh.Add("71_1", "嘿，有一個<color=#FC6142>紙箱！</color>我會在它旁邊打碎寶石來收集並且讓裡面的寶石露出來。");
        tutorialWoolyDialogTraCh.Add("89_1", "有一顆鈕扣擋住了！在<color=#FC6142>有鈕扣的毛線球</color>旁邊打碎寶石可能就可以放開！");
        tutorialWoolyDialogTraCh.Add("89_2", "有用了！現在，用同樣的方式收集<color=#FC6142>毛線球</color>。");
        tutorialWoolyDialogTraCh.Add("111_1", "<color=#FC6142>驚喜盒！</color>我會把和<color=#FC6142>\"?\"</color>顏色相同的寶石打碎來打開它");
        tutorialWoolyDialogTraCh.Add("111_2", "<color=#FC6142>威力道具和連擊獎勵</color>！也有用！");
        tutorialWoolyDialogTraCh.Add("130_1", "我的天！我需要那個<color=#FC6142>彩虹盧布！</color>我會用<color=#FC6142>相同顏色</color>的寶石和它<color=#FC6142>組合</color>來得到！");
        tutorialWoolyDialogTraCh.Add("130_2", "<color=#FC6142>彩虹盧布</color>似乎每次旋轉都會變色。");
        tutorialWoolyDialogTraCh.Add("143_1", "哇！<color=#FC6142>定時炸彈</color>！我一定要<color=#FC6142>在變成「0」之前</color>，在旁邊打碎寶石！");
        tutorialWoolyDialogTraCh.Add("143_2", "<color=#FC6142>威力道具</color>和<color=#FC6142>連擊獎勵</color>也有用。");
        tutorialWoolyDialogTraCh.Add("152_1", "好吃！我會<color=#FC6142>打碎</color>和那些美味<color=#FC6142>糖果</color><color=#FC6142>相同顏色</color>的寶石，把它帶回家。");
        tutorialWoolyDialogTraCh.Add("152_2", "<color=#FC6142>威力道具</color>和<color=#FC6142>連擊獎勵</color>也可以用。");
        tutorialWoolyDialogTraCh.Add("160_1", "小心！我最好<color=#FC6142>避免</color>用威力道具或連擊獎勵打碎<color=#FC6142>毒糖果</color>。");
        tutorialWoolyDialogTraCh.Add("160_2", "我要把毒糖果移到<color=#FC6142>地上</color>來除去它。");
        tutorialWoolyDialogTraCh.Add("176_1", "強盜狗現在更強大了！一顆<color=#FC6142>掉落的寶石</color>應該打掉<color=#FC6142>雨傘帽。</color>");
        tutorialWoolyDialogTraCh.Add("176_2", "耶！現在再打一次，就不會升到上面了！");
        tutorialWoolyDialogTraCh.Add("186_1", "瓜普，我們來打碎這些寶石，看看會發生什麼事。");
        tutorialWoolyDialogTraCh.Add("186_2", "不好了！<color=#FC6142>黏液罐</color>會產生<color=#FC6142>黏液塊！</color>而且沒辦法打碎！");
        tutorialWoolyDialogTraCh.Add("201_1", "真漂亮！我會在<color=#FC6142>口香糖機</color>旁邊打碎寶石來收集零食！");
        tutorialWoolyDialogTraCh.Add("212_1", "不好了！寶石狗被關在籠子裡！我不能坐視不管！在<color=#FC6142>監獄旁邊</color>打碎寶石應該可以打開。");
        tutorialWoolyDialogTraCh.Add("226_1", "瓜普，看，我會在<color=#FC6142>沙漏</color><color=#FC6142>旁邊</color>打碎寶石來把它打破。");
        tutorialWoolyDialogTraCh.Add("226_2", "酷喔！沙漏讓我<color=#FC6142>多了 3 步！</color>");
        tutorialWoolyDialogTraCh.Add("251_1", "哦！<color=#FC6142>祖先圖騰！</color>我會在旁邊把寶石打碎來<color=#FC6142>旋轉</color>它然後更換<color=#FC6142>圖片。</color>");
        tutorialWoolyDialogTraCh.Add("251_2", "將所有圖騰與<color=#FC6142>相同的圖片</color>配對就可以讓我收集！");
        tutorialWoolyDialogTraCh.Add("251_3", "好極了，再來一次。");

        tutorialWoolyDialogTraCh.Add("237_1", "照亮回家的路！我會在<color=#FC6142>火把</color>旁邊打碎寶石來得到它！");
        tutorialWoolyDialogTraCh.Add("276_1", "出現更多障礙，是<color=#FC6142>強化盾牌！</color>");
        tutorialWoolyDialogTraCh.Add("276_2", "用<color=#FC6142>威力道具或連擊獎勵</color>去打強化盾牌，應該就可以把劍敲掉！");
        tutorialWoolyDialogTraCh.Add("276_3", "這面強化盾牌需要<color=#FC6142>打 3 次</color>才會被破壞！");

        tutorialWoolyDialogTraCh.Add("351_1", "将气球带到顶端来收集它们");
        tutorialWoolyDialogTraCh.Add("351_2", "太棒了，再来一次！");
        tutorialWoolyDialogTraCh.Add("351_3", "完美，现在将它们全部收集起来！");

        tutorialWoolyDialogTraCh.Add("328_1", "使用爆破器击打气球来爆破它们！");
        tutorialWoolyDialogTraCh.Add("328_2", "注意，如果你打破挡住气球的障碍物，气球就会上升");
        tutorialWoolyDialogTraCh.Add("328_3", "你也可以通过将气球带到顶端来释放它们！");

        tutorialWoolyDialogTraCh.Add("426_1", "自动激光每3轮摧毁一行障碍物！");
        tutorialWoolyDialogTraCh.Add("426_2", "走3步，看看会发生什么！");

        tutorialWoolyDialogTraCh.Add("434_1", "在手动激光旁实现三次消除可激活它");
		tutorialWoolyDialogTraCh.Add("434_2", "太好了！蓄能就快好了！");
		tutorialWoolyDialogTraCh.Add("434_3", "太棒了！");

        tutorialWoolyDialogTraCh.Add("501_1", "如果你解除巫毒气球上方的障碍物，它们会上升！");
        tutorialWoolyDialogTraCh.Add("501_2", "不要让任何巫毒气球到达顶端！");
        tutorialWoolyDialogTraCh.Add("501_3", "使用爆破器击打气球来爆破它们！");
        tutorialWoolyDialogTraCh.Add("501_4", "完美，现在你可以阻止它们了！");

        tutorialWoolyDialogTraCh.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogTraCh.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogTraCh.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogTraCh.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogTraCh.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogTraCh.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogTraCh.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogTraCh.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogTraCh.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogTraCh.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogTraCh.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogTraCh.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogTraCh.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogTraCh.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogTraCh.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogTraCh.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogTraCh.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogTraCh.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogTraCh.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        this.tutorialWoolyDialogTraCh = tutorialWoolyDialogTraCh;


        // Built after the two tables before it. Construction is strictly sequential, so a failure
        // in any earlier table means this one is never created by this constructor.
        Hashtable tutorialWoolyDialogHin = new Hashtable();

        tutorialWoolyDialogHin.Add("1_1", "<color=#2c9aa9>Tap your paws</color> on 2 or more <color=#2c9aa9>Blocks</color> and clear the goals!.");
        tutorialWoolyDialogHin.Add("1_2", "<color=#2c9aa9>Spin</color> the board by <color=#2c9aa9>scrolling</color> left or right");
        tutorialWoolyDialogHin.Add("3_1", "Tap on <color=#2c9aa9>5 horizontal Blocks</color> to speed things up.");
        tutorialWoolyDialogHin.Add("3_2", "Meowght on! Use the Healthy Whiskers patented <color=#2c9aa9>KleptoSnacks</color> to get things done!");
        tutorialWoolyDialogHin.Add("3_3", "Tap on <color=#2c9aa9>5 vertical Blocks</color>");
        tutorialWoolyDialogHin.Add("5_1", "Tap on <color=#2c9aa9>9 Blocks</color> and form a powerful <color=#2c9aa9>Bomb.</color>");
        tutorialWoolyDialogHin.Add("7_1", "Tap on <color=#2c9aa9>11 Blocks</color> to witness true feline power!");
        tutorialWoolyDialogHin.Add("8_1", "Combine your <color=#2c9aa9>CAT POWERS</color> and have a blast!");
        tutorialWoolyDialogHin.Add("2_1", "Blast Blocks next to the <color=#2c9aa9>Yarn Balls</color> to collect them.");
        tutorialWoolyDialogHin.Add("4_1", "What a cat-astrophe! <color=#2c9aa9>KleptoCats</color> in peril! Stop pussyfooting around and help them down!");
        tutorialWoolyDialogHin.Add("9_0", "Guapo, don't forget I'm in a hurry, can you help me speed things up?");
        tutorialWoolyDialogHin.Add("9_1", "<color=#2c9aa9>Select </color><color=#FC6142>Guapo's Paw.</color>");
        tutorialWoolyDialogHin.Add("9_2", "<color=#2c9aa9>Guapo's Paw </color> <color=#FC6142>blasts one Block.</color> <color=#2c9aa9> Use it as much as you like,  only for this Level.</color>");
        tutorialWoolyDialogHin.Add("13_1", "<color=#2c9aa9>Select </color> <color=#FC6142>Rabano's Surfboard.</color>");
        tutorialWoolyDialogHin.Add("13_2", "<color=#2c9aa9>Rabano surfs away and </color><color=#FC6142>destroys a horizontal line.</color><color=#2c9aa9> Use it as much as you like,  only for this Level.</color>");
        tutorialWoolyDialogHin.Add("12_1", "What is this?!. Don't fear Guapo. I'll <color=#FC6142>blast</color> the Blocks with <color=#FC6142>Caution Tape</color> to collect them.");
        tutorialWoolyDialogHin.Add("16_1", "<color=#2c9aa9>Select </color><color=#FC6142>Ghost's Flame.</color>");
        tutorialWoolyDialogHin.Add("16_2", "<color=#FC6142>Ghost </color>wanders through every Block in a <color=#FC6142>vertical line.</color><color=#2c9aa9> Use it as much as you like,  only for this Level.</color>");
        tutorialWoolyDialogHin.Add("17_1", "Ok, I'll <color=#FC6142>blast Blocks next to the Magic Boxes</color> to get rif of them.");
        tutorialWoolyDialogHin.Add("18_1", "<color=#2c9aa9>Select </color><color=#FC6142>Sandi's Watermelon.</color>");
        tutorialWoolyDialogHin.Add("18_2", "<color=#FC6142>Sandi's Watermelon smashes a big area.</color><color=#2c9aa9> Use it as much as you like, only for this Level.</color>");
        tutorialWoolyDialogHin.Add("35_1", "I guess if I <color=#FC6142>include the Blocks with a Spider Web</color> in my blasts I'll get rid of it.");
        tutorialWoolyDialogHin.Add("21_1", "<color=#2c9aa9>Select </color><color=#FC6142>Pixel's Wand.</color>");
        tutorialWoolyDialogHin.Add("21_2", "<color=#FC6142>Pixel</color><color=#2c9aa9> destroys</color><color=#FC6142> all the Blocks of the same color.</color><color=#2c9aa9> Use it as much as you like only for this Level.</color>");
        tutorialWoolyDialogHin.Add("6_1", "OMG! Is that GemDog?! Why is it pretending to be a <color=#FC6142>Bandit Dog?</color>");
        tutorialWoolyDialogHin.Add("6_2", "<color=#FC6142>Don't</color><color=#2c9aa9> let Bandits reach the </color><color=#FC6142>top!</color>");

        tutorialWoolyDialogHin.Add("6_3", "I'll <color=#FC6142>hit the Bandit dogs</color> with <color=#FC6142>falling Blocks</color> to stop them.");
        tutorialWoolyDialogHin.Add("28_1", "More Magic Boxes! Now with <color=#FC6142>Colored Swords.</color>");
        tutorialWoolyDialogHin.Add("28_2", "Let's blast Blocks of <color=#FC6142>the same color of the sword</color> next to the boxes to collect them.");
        tutorialWoolyDialogHin.Add("28_3", "Power-ups work as well!");
        tutorialWoolyDialogHin.Add("46_1", "Guapo,  what are these sticky Blocks and how can we get rid of them?");
        tutorialWoolyDialogHin.Add("46_3", "<color=#FC6142>Blasting Blocks next to the Slimes</color> destroys them and prevents them from multiplying.");
        tutorialWoolyDialogHin.Add("46_4", "<color=#2c9aa9>Slime </color><color=#FC6142>generates more slime</color> <color=#2c9aa9>if you don't hit it!</color>");
        tutorialWoolyDialogHin.Add("58_1", "I'll break those <color=#FC6142>Shields</color> with <color=#FC6142>Power-ups</color> or <color=#FC6142>Combo Rewards!</color>");
        tutorialWoolyDialogHin.Add("71_1", "Hey, a <color=#FC6142>Cardboard Box!</color> I'll blast Blocks next to it to collect it and reveal the Block inside.");
        tutorialWoolyDialogHin.Add("89_1", "Buttons are in the way! Blasting Blocks next to a<color=#FC6142> Yarn Ball with Buttons</color> might release it!");
        tutorialWoolyDialogHin.Add("89_2", "It worked! Now, same thing to collect the<color=#FC6142>Yarn Ball</color>. ");
        tutorialWoolyDialogHin.Add("111_1", "<color=#FC6142>Surprise Box!</color> I'll blast Blocks of the same color as the <color=#FC6142>\"?\"</color> to open it");
        tutorialWoolyDialogHin.Add("111_2", "<color=#FC6142>Power-ups and Combo Rewards</color>! work as well!");
        tutorialWoolyDialogHin.Add("130_1", "OMG! I need that <color=#FC6142>Rainbow Rupee!</color> I'll <color=#FC6142>combine</color> it with Blocks of the <color=#FC6142>same color</color> to get it!");
        tutorialWoolyDialogHin.Add("130_2", "Seems the<color=#FC6142> Rainbow Rupee</color> changes color every turn.");
        tutorialWoolyDialogHin.Add("143_1", "Woah! A <color=#FC6142>Time Bomb!</color> I have to blast Blocks next to it <color=#FC6142>before it gets to \"0\"!</color>");
        tutorialWoolyDialogHin.Add("143_2", "<color=#FC6142>Power-ups</color> and <color=#FC6142>Combo Rewards</color> also work.");
        tutorialWoolyDialogHin.Add("152_1", "Yum! I'll <color=#FC6142>blast</color> Blocks of the <color=#FC6142>same color</color> as those delicious <color=#FC6142>Candies</color> to take them home with me.");
        tutorialWoolyDialogHin.Add("152_2", "<color=#FC6142>Power-ups</color> and <color=#FC6142>Combo Rewards</color> also do the trick.");
        tutorialWoolyDialogHin.Add("160_1", "Careful! I better <color=#FC6142>avoid</color> blasting the <color=#FC6142>Poison Candy</color> with Power-ups or Combo Rewards.");
        tutorialWoolyDialogHin.Add("160_2", "I'll bring the Poison Candy to the <color=#FC6142>ground </color>to remove it.");
        tutorialWoolyDialogHin.Add("176_1", "Bandits Dogs are now stronger! A <color=#FC6142>falling Block</color> should knock off that <color=#FC6142>Umbrella Hat.</color>");
        tutorialWoolyDialogHin.Add("176_2", "Yes! Now again so it doesn't reach the top!");
        tutorialWoolyDialogHin.Add("186_1", "Guapo, let's blast these Blocks and see what happens.");
        tutorialWoolyDialogHin.Add("186_2", "Oh no! The <color=#FC6142>Slime Jar</color> generates <color=#FC6142>Slime Blocks!</color> And it can't be destroyed!");
        tutorialWoolyDialogHin.Add("201_1", "How pretty! I'll blast Blocks next to that <color=#FC6142>Gum Machine</color> to collect a treat! ");
        tutorialWoolyDialogHin.Add("212_1", "Oh no! Gem Dog is caged! I can't stand it! Blasting Blocks <color=#FC6142>next to the Jail</color> should open it.");
        tutorialWoolyDialogHin.Add("226_1", "Look Guapo, I'll break that <color=#FC6142>Hourglass</color> by blasting Blocks <color=#FC6142>next to it.</color>");
        tutorialWoolyDialogHin.Add("226_2", "Cool!, Hourglasses give me<color=#FC6142> 3 extra moves!</color>");
        tutorialWoolyDialogHin.Add("251_1", "Oh! <color=#FC6142> Ancestral Totems!</color> I'll blast Blocks next to one to<color=#FC6142> spin</color> it and change the <color=#FC6142>image.</color>");
        tutorialWoolyDialogHin.Add("251_2", "Matching all the Totems with the<color=#FC6142> same image</color> will let me collect them!");
        tutorialWoolyDialogHin.Add("251_3", "Excellent, now again.");
        tutorialWoolyDialogHin.Add("237_1", "Light for the way back! I'll blast Blocks next to the <color=#FC6142>Lit Torch</color> to get it!");
        tutorialWoolyDialogHin.Add("276_1", "More obstacles, they are <color=#FC6142> Reinforced Shields!</color>");
        tutorialWoolyDialogHin.Add("276_2", "Hitting the Reinforced Shield with <color=#FC6142>Power-ups or Combo Rewards</color> should knock the swords off!");
        tutorialWoolyDialogHin.Add("276_3", "This Reinforced Shield needs <color=#FC6142>3 hits</color> to be broken!");

        tutorialWoolyDialogHin.Add("351_1", "Take the <color=#FC6142>balloons</color> to the top to <color=#FC6142>collect them!</color>");
        tutorialWoolyDialogHin.Add("351_2", "Excellent, do it one more time!");
        tutorialWoolyDialogHin.Add("351_3", "Perfect, now collect them all!");

        tutorialWoolyDialogHin.Add("328_1", "Hit the<color=#FC6142> balloons </color>with blasters to burst them!");
        tutorialWoolyDialogHin.Add("328_2", "Beware, <color=#FC6142>balloons go up</color> if you break blocks in its way!");
        tutorialWoolyDialogHin.Add("328_3", "You can also <color=#FC6142>free balloons </color>by taking them to the top!");

        tutorialWoolyDialogHin.Add("426_1", "Le <color=#FC6142>laser automatique</color> détruit une rangée de blocs tous les <color=#FC6142>3 tours</color> !");
        tutorialWoolyDialogHin.Add("426_2", "<color=#FC6142>Faites 3</color> coups et voyez le résultat !");

        tutorialWoolyDialogHin.Add("434_1", "Faites <color=#FC6142>trois correspondances</color> à côté d’un <color=#FC6142>laser manuel</color> pour l’activer!");
		tutorialWoolyDialogHin.Add("434_2", "Parfait ! C’est presque chargé !");
		tutorialWoolyDialogHin.Add("434_3", "Excellent!");

        tutorialWoolyDialogHin.Add("501_1", "Les <color=#FC6142>ballons Voodie</color> montent si vous libérez des blocs au-dessus d’eux !");
		tutorialWoolyDialogHin.Add("501_2", "Ne laissez aucun <color=#FC6142>ballon Voodie</color> arriver au sommet!");
		tutorialWoolyDialogHin.Add("501_3", "<color=#FC6142>Touchez les ballons</color> avec des blasters pour les éclater !");
		tutorialWoolyDialogHin.Add("501_4", "Parfait, vous pouvez maintenant les arrêter !");

		tutorialWoolyDialogHin.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogHin.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogHin.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogHin.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogHin.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogHin.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogHin.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogHin.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogHin.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogHin.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogHin.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogHin.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogHin.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogHin.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogHin.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogHin.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogHin.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogHin.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogHin.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        this.tutorialWoolyDialogHin = tutorialWoolyDialogHin;


        // Full-width punctuation such as ！ and ？ is stored as distinct characters from the ASCII
        // marks. Code that searches these strings for "!" or "?" will not match them.
        Hashtable tutorialWoolyDialogJap = new Hashtable();

        tutorialWoolyDialogJap.Add("1_1", "2個以上の<color=#2c9aa9>ブロック</color>に<color=#2c9aa9>手でタップ</color>してゴールをクリアしよう！");
        tutorialWoolyDialogJap.Add("1_2", "左右に<color=#2c9aa9>スクロール</color>してボードを<color=#2c9aa9>スピン</color>しよう");
        tutorialWoolyDialogJap.Add("3_1", "<color=#2c9aa9>横に並ぶブロックを5個</color>タップしてスピードアップしよう。");
        tutorialWoolyDialogJap.Add("3_2", "にゃー！ ヘルシーヒゲの特許取得済みの<color=#2c9aa9>どろぼうおやつ</color>を使って終わらせちゃおう！");
        tutorialWoolyDialogJap.Add("3_3", "<color=#2c9aa9>縦に並ぶブロックを5個</color>タップしよう");
        tutorialWoolyDialogJap.Add("5_1", "<color=#2c9aa9>ブロックを9個</color>タップして、強力な<color=#2c9aa9>爆弾</color>を作ろう。");
        tutorialWoolyDialogJap.Add("7_1", "<color=#2c9aa9>ブロックを11個</color>タップして、ホンモノのネコネコパワーを解き放とう！");
        tutorialWoolyDialogJap.Add("8_1", "<color=#2c9aa9>ネコパワー</color>を組み合わせて、吹き飛ばしちゃおう！");
        tutorialWoolyDialogJap.Add("2_1", "<color=#2c9aa9>毛糸の玉</color>の隣にあるブロックを吹き飛ばそう。");
        tutorialWoolyDialogJap.Add("4_1", "にゃんてこっちゃ！ <color=#2c9aa9>どろぼうネコ</color>が大変だ！ のんびりしてないで助けてあげて！");

        tutorialWoolyDialogJap.Add("9_0", "イケメン、急いでるんだ。スピードアップしてくれない？");

        tutorialWoolyDialogJap.Add("9_1", "<color=#FC6142>イケメンの手を</color><color=#2c9aa9>選ぶ</color>。");

        tutorialWoolyDialogJap.Add("9_2", "<color=#2c9aa9>イケメンの手</color>を使うと<color=#FC6142>ブロックを1個</color>吹き飛ばせる<color=#2c9aa9>。このレベルでのみ何度でも使えるよ。</color>");
        tutorialWoolyDialogJap.Add("13_1", "<color=#FC6142>ラディッシュのサーフボード</color>を<color=#2c9aa9>選ぶ</color>。");
        tutorialWoolyDialogJap.Add("13_2", "<color=#2c9aa9>ラディッシュは波に乗り</color><color=#FC6142>水平線を破壊する。</color><color=#2c9aa9>このレベルでのみ何度でも使えるよ。</color>");
        tutorialWoolyDialogJap.Add("12_1", "何これ？！ イケメン、怖がっちゃだめだよ。<color=#FC6142>立ち入り禁止テープ</color>のついたブロックを<color=#FC6142>吹き飛ばして</color>集めるね。");
        tutorialWoolyDialogJap.Add("16_1", "<color=#FC6142>幽霊火</color>を<color=#FC6142>選ぶ。</color>");
        tutorialWoolyDialogJap.Add("16_2", "<color=#FC6142>幽霊</color>は全てのブロックを<color=#FC6142>垂直線</color>に動いていくんだ。</color><color=#2c9aa9>このレベルでのみ何度でも使えるよ。</color>");
        tutorialWoolyDialogJap.Add("17_1", "大丈夫、<color=#FC6142>魔法の箱の隣にあるブロックを吹き飛ばして</color>、一掃するから。");
        tutorialWoolyDialogJap.Add("18_1", "<color=#FC6142>サンディのスイカ</color>を<color=#2c9aa9>選ぶ。</color>");
        tutorialWoolyDialogJap.Add("18_2", "<color=#FC6142>サンディのスイカは広範囲を潰す。</color><color=#2c9aa9>このレベルでのみ何度でも使えるよ。</color>");
        tutorialWoolyDialogJap.Add("35_1", "<color=#FC6142>クモの巣をついたブロックも選べば</color>、一緒に吹き飛ばせるはずだよね。");
        tutorialWoolyDialogJap.Add("21_1", "<color=#FC6142>ピクセルの魔法の杖</color>を<color=#2c9aa9>選ぶ。</color>");
        tutorialWoolyDialogJap.Add("21_2", "<color=#FC6142>ピクセル</color><color=#FC6142>同じ色のブロックをすべて</color><color=#2c9aa9>破壊する。</color><color=#2c9aa9>このレベルでのみ何度でも使えるよ。</color>");
        tutorialWoolyDialogJap.Add("6_1", "うそ！？ あれって宝石イヌ？ なんで<color=#FC6142>盗賊イヌ</color>のフリをしてるんだ？");
        tutorialWoolyDialogJap.Add("6_2", "<color=#FC6142>頂点</color>に<color=#2c9aa9>盗賊たちがたどり着か</color><color=#FC6142>ない</color>ようにね！");

        tutorialWoolyDialogJap.Add("6_3", "<color=#FC6142>ブロックを落として</color><color=#FC6142>盗賊イヌに当てて</color>阻止するね。");
        tutorialWoolyDialogJap.Add("28_1", "魔法の箱が増えた！ <color=#FC6142>色のついた剣も刺さってる。</color>");
        tutorialWoolyDialogJap.Add("28_2", "箱の隣にある<color=#FC6142>同じ色の剣</color>のブロックを吹き飛ばそう。");
        tutorialWoolyDialogJap.Add("28_3", "パワーアップも効果があるよ！");
        tutorialWoolyDialogJap.Add("46_1", "イケメン、このねばねばしたブロックって何？ どうやったら取り除けるの？");
        tutorialWoolyDialogJap.Add("46_3", "<color=#FC6142>スライムは隣にあるブロックを吹き飛ばす</color>と破壊できるよ。そうすることで増殖を防げるんだ。");
        tutorialWoolyDialogJap.Add("46_4", "<color=#2c9aa9>破壊しないと</color>、<color=#2c9aa9>スライム</color>が<color=#FC6142>スライムを生み出して数が増えるよ！</color>");
        tutorialWoolyDialogJap.Add("58_1", "<color=#FC6142>シールド</color>を<color=#FC6142>パワーアップ</color>か<color=#FC6142>コンボ報酬</color>で破壊するよ！");
        tutorialWoolyDialogJap.Add("71_1", "見て、<color=#FC6142>ダンボール箱だ！</color> 隣のブロックを吹き飛ばして手に入れたら、ブロックの中が見れるよ。");
        tutorialWoolyDialogJap.Add("89_1", "ボタンが邪魔だね！<color=#FC6142>ボタンのついた毛糸の玉</color>の隣にあるブロックを吹き飛ばしたら解放できるかも！");
        tutorialWoolyDialogJap.Add("89_2", "やった！ それじゃあ同じことをもう1度やって<color=#FC6142>毛糸の玉</color>を集めよう。");
        tutorialWoolyDialogJap.Add("111_1", "<color=#FC6142>サプライズボックスだ！</color> <color=#FC6142>「？」</color>と同じ色のブロックを吹き飛ばして開いてみるね");
        tutorialWoolyDialogJap.Add("111_2", "<color=#FC6142>パワーアップとコンボ報酬</color>！ も効果があるよ！");
        tutorialWoolyDialogJap.Add("130_1", "うわぁ！ <color=#FC6142>レインボールピー</color>が必要だよ！ <color=#FC6142>同じ色</color>のブロックと<color=#FC6142>組み合わせて</color>手に入れるね！");
        tutorialWoolyDialogJap.Add("130_2", "<color=#FC6142>レインボールピー</color>はターンごとに色を変えるみたいだね、");
        tutorialWoolyDialogJap.Add("143_1", "おっと！ <color=#FC6142>時限爆弾</color>だ！ <color=#FC6142>「0」になる前に</color>隣のブロックを吹き飛ばすね！");
        tutorialWoolyDialogJap.Add("143_2", "<color=#FC6142>パワーアップ</color>と<color=#FC6142>コンボ報酬</color>も効果があるよ！");
        tutorialWoolyDialogJap.Add("152_1", "おいしそう！ おいしそうな<color=#FC6142>お菓子</color>と<color=#FC6142>同じ色</color>のブロックを<color=#FC6142>吹き飛ばして</color>、お土産に持って帰るね。");
        tutorialWoolyDialogJap.Add("152_2", "<color=#FC6142>パワーアップ</color>と<color=#FC6142>コンボ報酬</color>でも同じ効果があるよ。");
        tutorialWoolyDialogJap.Add("160_1", "気を付けて！ パワーアップかコンボ報酬で<color=#FC6142>毒のお菓子</color>を吹き飛ばすのは<color=#FC6142>避けた</color>ほうが良さそうだね。");
        tutorialWoolyDialogJap.Add("160_2", "<color=#FC6142>地面</color>まで毒のお菓子を持ってきて取り除くね。");
        tutorialWoolyDialogJap.Add("176_1", "盗賊イヌがパワーアップしたよ！ <color=#FC6142>ブロックを落とせば</color><color=#FC6142>傘の帽子</color>を落とせるはずだ。");
        tutorialWoolyDialogJap.Add("176_2", "やった！ もう一度やってみよう！ 頂点にたどり着かないようにね！");
        tutorialWoolyDialogJap.Add("186_1", "イケメン、ブロックを吹き飛ばして、何が起きるか見てみよう。");
        tutorialWoolyDialogJap.Add("186_2", "しまった！ <color=#FC6142>スライムの瓶</color>が<color=#FC6142>スライムのブロック</color>を生み出してるよ！ 壊すことはできないんだ！");
        tutorialWoolyDialogJap.Add("201_1", "きれいだね！ <color=#FC6142>ガムマシン</color>の隣にあるブロックを吹き飛ばしてガムを手に入れるね！");
        tutorialWoolyDialogJap.Add("212_1", "どうしよう！ 宝石イヌが捕まっちゃった！ 見てられないよ！ <color=#FC6142>ケージの隣</color>にあるブロックを吹き飛ばせば開くはずだ。");
        tutorialWoolyDialogJap.Add("226_1", "イケメン、<color=#FC6142>隣にある</color>ブロックを吹き飛ばして<color=#FC6142>砂時計</color>を壊すよ。");
        tutorialWoolyDialogJap.Add("226_2", "やった！ 砂時計のおかげで<color=#FC6142>追加で3回動けるんだ！</color>");
        tutorialWoolyDialogJap.Add("251_1", "わっ！ <color=#FC6142>先祖のトーテムだ！</color> 隣のブロックを吹き飛ばして<color=#FC6142>スピン</color>させて<color=#FC6142>絵</color>を変えてみるね。");
        tutorialWoolyDialogJap.Add("251_2", "<color=#FC6142>同じ絵</color>のトーテムをすべてマッチさせると回収できるよ！");
        tutorialWoolyDialogJap.Add("251_3", "やったね、もう一度やってみよう。");
        tutorialWoolyDialogJap.Add("237_1", "帰り道用に明かりが必要だよ！ <color=#FC6142>火のついた松明</color>の隣にあるブロックを吹き飛ばして手に入れるね！");
        tutorialWoolyDialogJap.Add("276_1", "障害物が増えた。<color=#FC6142>強化シールドだよ</color>！");
        tutorialWoolyDialogJap.Add("276_2", "<color=#FC6142>パワーアップかコンボ報酬</color>を強化シールドに当てると、剣を打ち落とせるはず！");
        tutorialWoolyDialogJap.Add("276_3", "<color=#FC6142>3回当てないと</color>この強化シールドは壊せないよ！");

        tutorialWoolyDialogJap.Add("351_1", "バルーンを一番上まで上昇させて回収しよう");
        tutorialWoolyDialogJap.Add("351_2", "素晴らしい、もう一回やりましょう！");
        tutorialWoolyDialogJap.Add("351_3", "カンペキ、それじゃ全部回収しよう！");

        tutorialWoolyDialogJap.Add("328_1", "ブラスター・バルーンに当てて破裂させよう！");
        tutorialWoolyDialogJap.Add("328_2", "気をつけて、通り道にあるブロックを破壊してしまうとバルーンは上昇します！");
        tutorialWoolyDialogJap.Add("328_3", "一番上まで上昇させることでバルーンを割ることができます！");

        tutorialWoolyDialogJap.Add("426_1", "オートレーザーは3ターンごとに横列のブロックを全て破壊します！");
        tutorialWoolyDialogJap.Add("426_2", "3ターンを経過させてどうなるか見てみよう！");

        tutorialWoolyDialogJap.Add("434_1", "マニュアル・レーザーの隣でピローを3回揃えると起動できます");
		tutorialWoolyDialogJap.Add("434_2", "いい感じですね！チャージされてますよ！");
		tutorialWoolyDialogJap.Add("434_3", "素晴らしい！");

        tutorialWoolyDialogJap.Add("501_1", "ブーディー・バルーンはその上にあるブロックを破壊すると上昇します！");
        tutorialWoolyDialogJap.Add("501_2", "ブーティー・バルーンが一番上に行かないようにしてください！");
        tutorialWoolyDialogJap.Add("501_3", "バルーンをブラスターに当てて破壊しよう！");
        tutorialWoolyDialogJap.Add("501_4", "カンペキです、これでバルーンを止めることができます！");

        tutorialWoolyDialogJap.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogJap.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogJap.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogJap.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogJap.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogJap.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogJap.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogJap.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogJap.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogJap.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogJap.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogJap.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogJap.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogJap.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogJap.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogJap.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogJap.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogJap.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogJap.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // Once this field is set, a reader can use it even if a later table's construction throws.
        // Fields already assigned keep their tables.
        this.tutorialWoolyDialogJap = tutorialWoolyDialogJap;


        // Built with the same Add pattern as the other tables. String keys are case-sensitive, but
        // these keys contain only digits and an underscore, so casing never affects a lookup.
        Hashtable tutorialWoolyDialogKor = new Hashtable();

        tutorialWoolyDialogKor.Add("1_1", "2개 이상의 <color=#2c9aa9>블록</color>을 <color=#2c9aa9>앞발로 눌러서</color> 목표를 완료해.");
        tutorialWoolyDialogKor.Add("1_2", "왼쪽이나 오른쪽으로 <color=#2c9aa9>스크롤</color>하면 보드가 <color=#2c9aa9>돌아가</color>.");
        tutorialWoolyDialogKor.Add("3_1", "<color=#2c9aa9>가로 블록 5개</color>를 눌러서 목표를 더 빨리 달성해.");
        tutorialWoolyDialogKor.Add("3_2", "힘내! 헬스 위스커 특제 <color=#2c9aa9>도둑 스낵</color>으로 난관을 돌파하는 거야!");
        tutorialWoolyDialogKor.Add("3_3", "<color=#2c9aa9>세로 블록 5개</color> 누르기");
        tutorialWoolyDialogKor.Add("5_1", "<color=#2c9aa9>블록 9개</color>를 누르면 강력한 <color=#2c9aa9>폭탄</color>이 만들어져.");
        tutorialWoolyDialogKor.Add("7_1", "<color=#2c9aa9>블록 11개</color>를 눌러 고양이답게 해치워 봐!");
        tutorialWoolyDialogKor.Add("8_1", "<color=#2c9aa9>고양이 파워</color>를 합쳐서 날려버려!");
        tutorialWoolyDialogKor.Add("2_1", "<color=#2c9aa9>털실 뭉치</color> 옆의 블록을 터뜨려서 수집해.");
        tutorialWoolyDialogKor.Add("4_1", "이게 어떻게 된 고양! <color=#2c9aa9>도둑 고양이들</color>이 위험해! 우물쭈물하지 말고 어서 도와줘야 해!");

        tutorialWoolyDialogKor.Add("9_0", "구아포, 나 바쁜 거 알지? 일 빨리 마치게 좀 도와줄래?");

        tutorialWoolyDialogKor.Add("9_1", "<color=#FC6142>구아포의 앞발</color> <color=#2c9aa9>선택</color>");

        tutorialWoolyDialogKor.Add("9_2", "<color=#2c9aa9>구아포의 앞발</color>은 <color=#FC6142>블록 한 개를 터뜨리지.</color> <color=#2c9aa9>원하는 만큼 써봐. 단, 이번 레벨만이야.</color>");
        tutorialWoolyDialogKor.Add("13_1", "<color=#FC6142>라바노의 서핑 보드</color> <color=#2c9aa9>선택</color>");
        tutorialWoolyDialogKor.Add("13_2", "<color=#2c9aa9>라바노는 파도를 타며 </color><color=#FC6142>가로로 한 줄을 부숴.</color><color=#2c9aa9> 원하는 만큼 써봐. 단, 이번 레벨만이야.</color>");
        tutorialWoolyDialogKor.Add("12_1", "이게 뭐지? 겁 먹지 마, 구아포. 내가 <color=#FC6142>안전 테이프</color>로 블록을 <color=#FC6142>터뜨려서</color> 수집할게.");
        tutorialWoolyDialogKor.Add("16_1", "<color=#FC6142>유령 불꽃</color> <color=#2c9aa9>선택</color>");
        tutorialWoolyDialogKor.Add("16_2", "<color=#FC6142>유령은</color> <color=#FC6142>세로 한 줄</color>의 모든 블록을 치고 지나가.<color=#2c9aa9> 원하는 만큼 써봐. 단, 이번 레벨만이야.</color>");
        tutorialWoolyDialogKor.Add("17_1", "좋아, <color=#FC6142>마법 상자 옆의 블록을 터뜨려서</color> 제거할게.");
        tutorialWoolyDialogKor.Add("18_1", "<color=#FC6142>산디의 수박</color> <color=#2c9aa9>선택</color>");
        tutorialWoolyDialogKor.Add("18_2", "<color=#FC6142>산디의 수박은 넓은 범위를 때려주거든.</color><color=#2c9aa9> 원하는 만큼 써봐. 단, 이번 레벨만이야.</color>");
        tutorialWoolyDialogKor.Add("35_1", "블록 터뜨릴 때 <color=#FC6142>거미줄 붙은 블록을 끼워 넣으면</color> 거미줄이 없어지는 것 같아.");
        tutorialWoolyDialogKor.Add("21_1", "<color=#FC6142>픽셀의 마법봉</color> <color=#2c9aa9>선택</color>");
        tutorialWoolyDialogKor.Add("21_2", "<color=#FC6142>픽셀</color>은 색이 같은 블록을 전부 <color=#2c9aa9>부숴줘</color><color=#FC6142>.</color><color=#2c9aa9> 원하는 만큼 써봐. 단, 이번 레벨만이야.</color>");
        tutorialWoolyDialogKor.Add("6_1", "아니! 저건 보석 개잖아?! 왜 <color=#FC6142>도둑 개</color> 행세를 하고 있지?");
        tutorialWoolyDialogKor.Add("6_2", "<color=#2c9aa9>도둑이 </color><color=#FC6142>꼭대기</color>까지 가게 놔두면 <color=#FC6142>안 돼</color>!");

        tutorialWoolyDialogKor.Add("6_3", "<color=#FC6142>떨어지는 블록</color>으로 <color=#FC6142>도둑 개를 맞혀서</color> 막아야겠어.");
        tutorialWoolyDialogKor.Add("28_1", "마법 상자가 늘어났어! 이번엔 <color=#FC6142>색 있는 검</color>이 들어있는걸.");
        tutorialWoolyDialogKor.Add("28_2", "상자 옆의 <color=#FC6142>검과 색이 같은 블록</color>을 터뜨려서 수집하자.");
        tutorialWoolyDialogKor.Add("28_3", "파워 업도 효과가 좋아!");
        tutorialWoolyDialogKor.Add("46_1", "구아포, 이 끈적끈적한 블록은 뭐야? 어떻게 없애?");
        tutorialWoolyDialogKor.Add("46_3", "<color=#FC6142>끈끈이 옆의 블록을 터뜨리면</color> 블록이 부서지고 더 이상 늘어나지 않게 돼.");
        tutorialWoolyDialogKor.Add("46_4", "<color=#2c9aa9>끈끈이</color>를 <color=#2c9aa9>그냥 놔두면</color> <color=#FC6142>점점 더 늘어날 거야!</color>");
        tutorialWoolyDialogKor.Add("58_1", "<color=#FC6142>파워업</color>이나 <color=#FC6142>콤보 보상으로 저</color> <color=#FC6142>방벽</color>을 깨트릴게!");
        tutorialWoolyDialogKor.Add("71_1", "앗, <color=#FC6142>골판지 상자다!</color> 그 옆에서 블록을 터뜨려서 상자를 수집하고 안에 든 블록을 꺼낼 수 있어.");
        tutorialWoolyDialogKor.Add("89_1", "버튼이 거치적거리네! <color=#FC6142>버튼이 있는 털실 뭉치</color> 옆에서 블록을 터뜨리면 제거할 수 있어!");
        tutorialWoolyDialogKor.Add("89_2", "성공이야! 이제 <color=#FC6142>털실 뭉치</color>도 같은 방법으로 수집해.");
        tutorialWoolyDialogKor.Add("111_1", "<color=#FC6142>깜짝 상자야!</color> <color=#FC6142>\"?\"</color>랑 색이 같은 블록을 터뜨리면 상자가 열려.");
        tutorialWoolyDialogKor.Add("111_2", "<color=#FC6142>파워업과 콤보 보상</color>도 효과가 좋아!");
        tutorialWoolyDialogKor.Add("130_1", "앗! 저 <color=#FC6142>무지개 루피</color>가 필요해! <color=#FC6142>색이 같은</color> 블록과 <color=#FC6142>조합</color>해서 가져와야겠어!");
        tutorialWoolyDialogKor.Add("130_2", "<color=#FC6142>무지개 루피</color>는 턴마다 색이 변하는 것 같아.");
        tutorialWoolyDialogKor.Add("143_1", "우와! <color=#FC6142>시한폭탄</color>이야! <color=#FC6142>타이머가 \"0\" 이 되기 전에</color> 그 옆에서 블록을 터뜨려야 해!");
        tutorialWoolyDialogKor.Add("143_2", "<color=#FC6142>파워업</color>과 <color=#FC6142>콤보 보상</color>도 효과가 좋아!");
        tutorialWoolyDialogKor.Add("152_1", "냠! 저 맛있는 <color=#FC6142>캔디들</color>과 <color=#FC6142>색이 같은</color> 블록을 <color=#FC6142>터뜨려서</color> 캔디를 집에 가져가야겠어.");
        tutorialWoolyDialogKor.Add("152_2", "<color=#FC6142>파워업</color>과 <color=#FC6142>콤보 보상</color>도 좋은 방법이야.");
        tutorialWoolyDialogKor.Add("160_1", "조심해! <color=#FC6142>독 캔디</color>는 파워업이나 콤보 보상으로 <color=#FC6142>터뜨리지 않는</color> 게 좋겠어.");
        tutorialWoolyDialogKor.Add("160_2", "독 캔디는 <color=#FC6142>맨 아래</color>가 가져와서 치울 거야.");
        tutorialWoolyDialogKor.Add("176_1", "도둑 개들이 더 힘이 세졌어! <color=#FC6142>떨어지는 블록</color>이 저 <color=#FC6142>우산 모자</color>를 벗겨줄 거야.");
        tutorialWoolyDialogKor.Add("176_2", "좋아! 계속 그렇게 해서 위로 못 올라가게 막아!");
        tutorialWoolyDialogKor.Add("186_1", "구아포, 이 블록들을 터뜨리고 어떻게 되는지 보자.");
        tutorialWoolyDialogKor.Add("186_2", "이런! <color=#FC6142>끈끈이 단지</color>가 <color=#FC6142>점액 블록</color>을 만들어내고 있어. 저건 부서지지도 않네!");
        tutorialWoolyDialogKor.Add("201_1", "예쁘다! 저 <color=#FC6142>껌 자판기</color> 옆에서 블록을 터뜨려서 간식을 챙겨야지!");
        tutorialWoolyDialogKor.Add("212_1", "안 돼! 보석 개가 갇혔잖아! 저렇게 놔둘 순 없어! <color=#FC6142>감옥 옆</color>에서 블록을 터뜨려서 열어야겠어.");
        tutorialWoolyDialogKor.Add("226_1", "봐, 구아포. 저 <color=#FC6142>모래시계</color> <color=#FC6142>옆에서</color> 블록을 터뜨려서 모래시계를 깰 거야.");
        tutorialWoolyDialogKor.Add("226_2", "좋아! 모래시계 덕분에 <color=#FC6142>이동 횟수가 3번 늘었어</color>!");
        tutorialWoolyDialogKor.Add("251_1", "와! <color=#FC6142> 고대 토템</color>이야! 옆에서 블록을 터뜨려서 토템을 <color=#FC6142>회전</color>시키고 <color=#FC6142>그림</color>을 바꿀 거야.");
        tutorialWoolyDialogKor.Add("251_2", "토템을 전부 <color=#FC6142>같은 그림</color>으로 맞추면 토템을 회수할 수 있어!");
        tutorialWoolyDialogKor.Add("251_3", "좋아, 다시 해보자.");
        tutorialWoolyDialogKor.Add("237_1", "돌아가는 길을 밝혀줄 거야! <color=#FC6142>횃불</color> 옆에서 블록을 터뜨려서 횃불을 챙기자!");
        tutorialWoolyDialogKor.Add("276_1", "장애물이 더 생겼어. 더 <color=#FC6142>튼튼한 방벽</color>이야!");
        tutorialWoolyDialogKor.Add("276_2", "<color=#FC6142>파워업이나 콤보 보상</color>으로 저 튼튼한 방벽을 깨트릴 수 있어!");
        tutorialWoolyDialogKor.Add("276_3", "이 튼튼한 방벽을 깨려면 <color=#FC6142>3번</color> 때려야 해!");

        tutorialWoolyDialogKor.Add("351_1", "풍선을 꼭대기로 올려서 획득하세요.");
        tutorialWoolyDialogKor.Add("351_2", "잘했어요. 한 번 더 해보세요!");
        tutorialWoolyDialogKor.Add("351_3", "완벽해요! 이제 전부 획득하세요!");

        tutorialWoolyDialogKor.Add("328_1", "풍선을 터뜨리려면 블래스터로 치세요!");
        tutorialWoolyDialogKor.Add("328_2", "조심하세요. 위에 있는 블록을 제거하면 풍선이 올라갑니다.");
        tutorialWoolyDialogKor.Add("328_3", "풍선을 꼭대기로 올려서 풍선을 날려보낼 수도 있습니다!");

        tutorialWoolyDialogKor.Add("426_1", "자동 레이저는 3 턴마다 가로줄 블록을 전부 파괴합니다!");
        tutorialWoolyDialogKor.Add("426_2", "3번 이동해서 어떤 일이 벌어지는지 확인하세요!");

        tutorialWoolyDialogKor.Add("434_1", "수동 레이저는 인접한 쿠션을 3번 매치시켜서 활성화시키세요.!");
		tutorialWoolyDialogKor.Add("434_2", "좋아요! 충전이 거의 다 됐어요!");
		tutorialWoolyDialogKor.Add("434_3", "아주 좋아요!");

        tutorialWoolyDialogKor.Add("501_1", "부디 풍선은 그 위에 있는 블록을 제거하면 올라갑니다!");
        tutorialWoolyDialogKor.Add("501_2", "부디 풍선이 꼭대기에 닿지 못하게 막으세요!");
        tutorialWoolyDialogKor.Add("501_3", "풍선을 블래스터로 쳐서 터뜨리세요!");
        tutorialWoolyDialogKor.Add("501_4", "완벽해요. 이제 저지할 수 있어요!");

        tutorialWoolyDialogKor.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogKor.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogKor.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogKor.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogKor.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogKor.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogKor.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogKor.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogKor.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogKor.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogKor.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogKor.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogKor.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogKor.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogKor.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogKor.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogKor.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogKor.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogKor.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        this.tutorialWoolyDialogKor = tutorialWoolyDialogKor;


        // The Cyrillic text and the « and » marks are stored as single Unicode characters. They
        // need no escaping in a C# literal, unlike the double quote, which needs a backslash.
        Hashtable tutorialWoolyDialogRus = new Hashtable();

        tutorialWoolyDialogRus.Add("1_1", "<color=#2c9aa9>Касайся лапкой</color> 2 и более <color=#2c9aa9>блоков</color>, чтобы выполнять цели!");
        tutorialWoolyDialogRus.Add("1_2", "<color=#2c9aa9>Крути</color> поле, <color=#2c9aa9>проводя пальцем</color> вправо или влево.");
        tutorialWoolyDialogRus.Add("3_1", "Коснись <color=#2c9aa9>5 горизонтальных блоков</color>, чтобы выполнить цели поскорее.");
        tutorialWoolyDialogRus.Add("3_2", "Пр-р-рекрасно! Используй <color=#2c9aa9>Клептозакуски</color>, запатентованные компанией «Здоровые Вибриссы», чтобы выполнить все цели!");
        tutorialWoolyDialogRus.Add("3_3", "Коснись <color=#2c9aa9>5 вертикальных блоков</color>.");
        tutorialWoolyDialogRus.Add("5_1", "Коснись <color=#2c9aa9>9 блоков</color> и объедини их в разрушительную <color=#2c9aa9>бомбу.</color>");
        tutorialWoolyDialogRus.Add("7_1", "Коснись <color=#2c9aa9>11 блоков</color> и узри истинную кошачью силу!");
        tutorialWoolyDialogRus.Add("8_1", "Объединяй разные <color=#2c9aa9>КОТОСПОСОБНОСТИ</color> и взрывай больше блоков!");
        tutorialWoolyDialogRus.Add("2_1", "Взрывай блоки рядом с <color=#2c9aa9>клубками ниток</color>, чтобы собрать их.");
        tutorialWoolyDialogRus.Add("4_1", "Это КОТОстрофа! <color=#2c9aa9>Клептокотики</color> в опасности! Хватит гоняться за собственным хвостом — помоги им!");

        tutorialWoolyDialogRus.Add("9_0", "Гуапо, я тороплюсь. Поможешь мне разобраться со всем этим поскорее?");

        tutorialWoolyDialogRus.Add("9_1", "<color=#2c9aa9>Выбери </color><color=#FC6142>лапку Гуапо.</color>");

        tutorialWoolyDialogRus.Add("9_2", "<color=#2c9aa9>Лапка Гуапо</color> <color=#FC6142>взорвет один блок.</color> <color=#2c9aa9>На этом уровне можешь использовать ее сколько угодно.</color>");
        tutorialWoolyDialogRus.Add("13_1", "<color=#2c9aa9>Выбери </color><color=#FC6142>доску для серфинга Рабано.</color>");
        tutorialWoolyDialogRus.Add("13_2", "<color=#2c9aa9>Рабано поплывет на доске и </color><color=#FC6142>уничтожит горизонтальную линию.</color><color=#2c9aa9> На этом уровне можешь использовать ее сколько угодно.</color>");
        tutorialWoolyDialogRus.Add("12_1", "Это что еще такое? Не бойся, Гуапо. Я <color=#FC6142>взорву</color> эти блоки с <color=#FC6142>сигнальной лентой</color>, чтобы собрать их.");
        tutorialWoolyDialogRus.Add("16_1", "<color=#2c9aa9>Выбери </color><color=#FC6142>пламя Призрака.</color>");
        tutorialWoolyDialogRus.Add("16_2", "<color=#FC6142>Призрак </color>пройдет сквозь каждый блок <color=#FC6142>по вертикали.</color><color=#2c9aa9> На этом уровне можешь использовать его сколько угодно.</color>");
        tutorialWoolyDialogRus.Add("17_1", "Я <color=#FC6142>взорву блоки рядом с волшебными коробками</color>, чтобы от них избавиться.");
        tutorialWoolyDialogRus.Add("18_1", "<color=#2c9aa9>Выбери </color><color=#FC6142>арбуз Полосатика.</color>");
        tutorialWoolyDialogRus.Add("18_2", "<color=#FC6142>Арбуз Полосатика уничтожает все блоки в области действия.</color><color=#2c9aa9> На этом уровне можешь использовать его сколько угодно.</color>");
        tutorialWoolyDialogRus.Add("35_1", "Думаю, если я <color=#FC6142>взорву блоки, опутанные паутиной</color>, то избавлюсь от нее.");
        tutorialWoolyDialogRus.Add("21_1", "<color=#2c9aa9>Выбери </color><color=#FC6142>жезл Пикселя.</color>");
        tutorialWoolyDialogRus.Add("21_2", "<color=#FC6142>Пиксель</color><color=#2c9aa9> уничтожит</color><color=#FC6142> все блоки одного цвета.</color><color=#2c9aa9> На этом уровне можешь использовать его сколько угодно.</color>");
        tutorialWoolyDialogRus.Add("6_1", "Надо же! Это Собачка с самоцветами? Почему она притворяется <color=#FC6142>собачкой-разбойником?</color>");
        tutorialWoolyDialogRus.Add("6_2", "<color=#FC6142>Не</color><color=#2c9aa9> дай разбойникам достичь </color><color=#FC6142>вершины!</color>");

        tutorialWoolyDialogRus.Add("6_3", "Я <color=#FC6142>собью собачек-разбойников</color> <color=#FC6142>падающими блоками</color>. Это их остановит.");
        tutorialWoolyDialogRus.Add("28_1", "Еще волшебные коробки! Теперь с <color=#FC6142>цветными мечами.</color>");
        tutorialWoolyDialogRus.Add("28_2", "Взорви блоки <color=#FC6142>одного с мечами цвета</color> рядом с коробками, чтобы собрать их.");
        tutorialWoolyDialogRus.Add("28_3", "Также можно использовать усилители!");
        tutorialWoolyDialogRus.Add("46_1", "Гуапо, что это за липкие блоки? Как нам от них избавиться?");
        tutorialWoolyDialogRus.Add("46_3", "<color=#FC6142>Взорви блоки рядом со слизью</color>, чтобы уничтожить ее и не дать ей размножиться.");
        tutorialWoolyDialogRus.Add("46_4", "<color=#2c9aa9>Слизь </color><color=#FC6142>порождает еще больше слизи</color>, <color=#2c9aa9>если по ней не попасть!</color>");
        tutorialWoolyDialogRus.Add("58_1", "Я разобью эти <color=#FC6142>щиты</color> с помощью <color=#FC6142>усилителей</color> или <color=#FC6142>наград за комбо!</color>");
        tutorialWoolyDialogRus.Add("71_1", "Смотри, <color=#FC6142>картонная коробка!</color> Я взорву блоки рядом с ней, чтобы посмотреть, какой блок внутри.");
        tutorialWoolyDialogRus.Add("89_1", "Кнопки мешают! Попробуй взорвать блоки рядом с <color=#FC6142>клубками ниток с кнопками!</color>");
        tutorialWoolyDialogRus.Add("89_2", "Сработало! Теперь повтори то же самое, чтобы собрать <color=#FC6142>клубок ниток</color>.");
        tutorialWoolyDialogRus.Add("111_1", "<color=#FC6142>Коробка-сюрприз!</color> Я взорву блоки одного цвета со знаком <color=#FC6142>«?»</color>, чтобы открыть ее.");
        tutorialWoolyDialogRus.Add("111_2", "Также можно использовать <color=#FC6142>усилители и награды за комбо</color>!");
        tutorialWoolyDialogRus.Add("130_1", "ОГО! Мне нужен этот <color=#FC6142>радужный камень!</color> Чтобы получить его, нужно <color=#FC6142>соединить</color> его с блоками <color=#FC6142>того же цвета</color>!");
        tutorialWoolyDialogRus.Add("130_2", "Кажется, <color=#FC6142>радужный камень</color> меняет цвет каждый ход.");
        tutorialWoolyDialogRus.Add("143_1", "Ого! <color=#FC6142>Тикающая бомба!</color> Надо взорвать блоки рядом с ней, <color=#FC6142>пока таймер не достиг «0»!</color>");
        tutorialWoolyDialogRus.Add("143_2", "Можно использовать <color=#FC6142>усилители</color> и <color=#FC6142>награды за комбо.</color>");
        tutorialWoolyDialogRus.Add("152_1", "Ням-ням! Я <color=#FC6142>взорву</color> блоки <color=#FC6142>одного цвета</color> с этими вкусными <color=#FC6142>конфетами</color>, чтобы забрать их с собой.");
        tutorialWoolyDialogRus.Add("152_2", "Можешь использовать <color=#FC6142>усилители</color> и <color=#FC6142>награды за комбо.</color>");
        tutorialWoolyDialogRus.Add("160_1", "Осторожнее! Лучше <color=#FC6142>не взрывать</color> <color=#FC6142>отравленную конфету</color> усилителями или наградами за комбо.");
        tutorialWoolyDialogRus.Add("160_2", "Если спустить отравленную конфету <color=#FC6142>вниз</color>, то она пропадет.");
        tutorialWoolyDialogRus.Add("176_1", "Собачки-разбойники стали сильнее! <color=#FC6142>Падающий блок</color> должен сбить <color=#FC6142>зонт-шляпу.</color>");
        tutorialWoolyDialogRus.Add("176_2", "Отлично! А теперь повтори, чтобы она не добралась до вершины!");
        tutorialWoolyDialogRus.Add("186_1", "Гуапо, давай взорвем эти блоки и посмотрим, что случится.");
        tutorialWoolyDialogRus.Add("186_2", "О нет! Из <color=#FC6142>банки со слизью</color> появляются <color=#FC6142>блоки со слизью!</color> И ее никак не уничтожить!");
        tutorialWoolyDialogRus.Add("201_1", "Чудесно! Я взорву блоки рядом с <color=#FC6142>автоматом со жвачкой</color>, чтобы получить лакомство!");
        tutorialWoolyDialogRus.Add("212_1", "О нет! Собачка с самоцветами в клетке! Я этого не потерплю! Если взорвать блоки <color=#FC6142>рядом с клеткой</color>, то она должна открыться.");
        tutorialWoolyDialogRus.Add("226_1", "Смотри, Гуапо, я разобью <color=#FC6142>песочные часы</color>, взорвав блоки <color=#FC6142>рядом с ними.</color>");
        tutorialWoolyDialogRus.Add("226_2", "Круто! Песочные часы дают мне<color=#FC6142> 3 дополнительных хода!</color>");
        tutorialWoolyDialogRus.Add("251_1", "О! <color=#FC6142>Тотемы предков!</color> Взорву блоки рядом с одним из них, чтобы<color=#FC6142> раскрутить</color> его и сменить <color=#FC6142>картинку.</color>");
        tutorialWoolyDialogRus.Add("251_2", "Тотемы <color=#FC6142>с одинаковыми картинками</color> можно собрать!");
        tutorialWoolyDialogRus.Add("251_3", "Отлично, и еще раз.");
        tutorialWoolyDialogRus.Add("237_1", "Свет на обратную дорогу! Взорву блоки рядом с <color=#FC6142>зажженным факелом</color>, чтобы его получить!");
        tutorialWoolyDialogRus.Add("276_1", "Еще препятствия — <color=#FC6142>крепкие щиты!</color>");
        tutorialWoolyDialogRus.Add("276_2", "Если попасть по крепкому щиту <color=#FC6142>усилителем или наградой за комбо</color>, то с них слетят мечи!");
        tutorialWoolyDialogRus.Add("276_3", "Чтобы сломать крепкий щит, нужно ударить по нему <color=#FC6142>3 раза</color>!");

        tutorialWoolyDialogRus.Add("351_1", "Доведите шарики до верха поля, чтобы забрать их");
        tutorialWoolyDialogRus.Add("351_2", "Прекрасно, сделайте это еще раз!");
        tutorialWoolyDialogRus.Add("351_3", "Отлично, теперь соберите их все!");

        tutorialWoolyDialogRus.Add("328_1", "Выстрелите в шарики из бластера, чтобы уничтожить их");
        tutorialWoolyDialogRus.Add("328_2", "Будьте осторожны, шарики будут подниматься, если вы разобьете преграды на их пути!");
        tutorialWoolyDialogRus.Add("328_3", "Шарики можно выпустить, доведя их до верха поля!");

        tutorialWoolyDialogRus.Add("426_1", "Автоматический лазер уничтожает ряд блоков каждые 3 хода!");
        tutorialWoolyDialogRus.Add("426_2", "<Сделайте 3 хода и увидите, что произойдет!");

        tutorialWoolyDialogRus.Add("434_1", "Соберите 3 комбинации рядом с ручным лазером, чтобы включить его!");
		tutorialWoolyDialogRus.Add("434_2", "Отлично, почти заряжено!");
		tutorialWoolyDialogRus.Add("434_3", "Отлично!");

        tutorialWoolyDialogRus.Add("501_1", "Шарики вуди поднимаются вверх, если вы уберете блоки над ними!");
        tutorialWoolyDialogRus.Add("501_2", "Не дайте ни одному шарику вуди добраться до верха!");
        tutorialWoolyDialogRus.Add("501_3", "Стреляйте в шарики из бластера, чтобы уничтожить их!");
        tutorialWoolyDialogRus.Add("501_4", "Отлично, теперь вы можете остановить их!");

        tutorialWoolyDialogRus.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogRus.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogRus.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogRus.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogRus.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogRus.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogRus.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogRus.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogRus.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogRus.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogRus.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogRus.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogRus.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogRus.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogRus.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogRus.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogRus.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogRus.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogRus.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        this.tutorialWoolyDialogRus = tutorialWoolyDialogRus;


        // Thai writing uses combining vowel and tone marks, each a separate char in a .NET string.
        // String.Length here counts more than the visible glyphs, and cutting a string by index
        // can split a mark from its base letter.
        Hashtable tutorialWoolyDialogTha = new Hashtable();

        tutorialWoolyDialogTha.Add("1_1", "<color=#2c9aa9>แตะอุ้งมือ</color>ที่บล็อค <color=#2c9aa9>2 อันขึ้นไป</color> เพื่อผ่านด่าน!");
        tutorialWoolyDialogTha.Add("1_2", "<color=#2c9aa9>หมุน</color> กระดานโดย <color=#2c9aa9>เลื่อน</color> ไปทางซ้ายหรือขวา");
        tutorialWoolyDialogTha.Add("3_1", "แตะ<color=#2c9aa9>บล็อกแนวนอน 5 อัน</color>เพื่อเพิ่มความเร็ว");
        tutorialWoolyDialogTha.Add("3_2", "เหมียวพร้อม! ใช้หนวดแข็งแรงที่เห็นชัด <color=#2c9aa9>KleptoSnacks</color>เพื่อทำภารกิจให้เสร็จ");
        tutorialWoolyDialogTha.Add("3_3", "แตะ<color=#2c9aa9>บล็อกแนวตั้ง 5 อัน</color>");
        tutorialWoolyDialogTha.Add("5_1", "แตะ<color=#2c9aa9>บล็อค 9 อัน</color> แล้วสร้าง<color=#2c9aa9>ระเบิด</color>ที่ทรงพลัง");
        tutorialWoolyDialogTha.Add("7_1", "แตะ<color=#2c9aa9>บล็อค 11 อัน</color>เพื่อดูพลังที่แท้จริงของแมวด้วยตาตัวเอง!");
        tutorialWoolyDialogTha.Add("8_1", "ผสม<color=#2c9aa9>พลังแมว</color>ของคุณแล้วระเบิด!");
        tutorialWoolyDialogTha.Add("2_1", "ระเบิดบล็อคที่อยู่ถัดจาก<color=#2c9aa9>ม้วนไหมพรม</color>เพื่อเก็บลูกบอล");
        tutorialWoolyDialogTha.Add("4_1", "หายนะชัดๆ ! <color=#2c9aa9>KleptoCats</color> กำลังตกอยู่ในอันตราย หยุดย่องได้แล้วและก็ไปช่วยพวกเขา!");

        tutorialWoolyDialogTha.Add("9_0", "แกปโป อย่าลืมว่าฉันกำลังรีบ ช่วยเร่งสปีดอะไรให้หน่อยได้ไหม");

        tutorialWoolyDialogTha.Add("9_1", "<color=#2c9aa9>เลือก </color><color=#FC6142>อุ้งมือของแกปโป</color>");

        tutorialWoolyDialogTha.Add("9_2", "<color=#2c9aa9>อุ้งมือของแกปโป </color> <color=#FC6142>ระเบิดหนึ่งบล็อค </color> <color=#2c9aa9> ใช้ได้มากเท่าที่ต้องการ เฉพาะด่านนี้เท่านั้น</color>");
        tutorialWoolyDialogTha.Add("13_1", "<color=#2c9aa9>เลือก </color> <color=#FC6142>กระดานโต้คลื่นของราบาโน</color>");
        tutorialWoolyDialogTha.Add("13_2", "<color=#2c9aa9>ราบาโนโต้คลื่นและ</color> <color=#FC6142>ทำลายแนวนอน </color> <color=#2c9aa9> ใช้ได้มากเท่าที่ต้องการ เฉพาะด่านนี้เท่านั้น</color>");
        tutorialWoolyDialogTha.Add("12_1", "นี่คืออะไร ไม่ต้องกลัวแกปโป ฉันจะ <color=#FC6142>ระเบิด</color> บล็อคด้วย <color=#FC6142>เทปกั้นเขต</color> เพื่อสะสม");
        tutorialWoolyDialogTha.Add("16_1", "<color=#2c9aa9>เลือก </color><color=#FC6142>เปลวไฟของผี</color>");

        tutorialWoolyDialogTha.Add("16_2", "<color=#FC6142>ผี</color>เร่ร่อนผ่านทุกๆ บล็อกใน <color=#FC6142>แนวตั้ง </color><color=#2c9aa9>ใช้ได้มากเท่าที่ต้องการ เฉพาะด่านนี้เท่านั้น</color>");
        tutorialWoolyDialogTha.Add("17_1", "โอเค ฉันจะ <color=#FC6142>ระเบิดบล็อคที่อยู่ใกล้กล่องวิเศษ</color> เพื่อกำจัดมัน");
        tutorialWoolyDialogTha.Add("18_1", "<color=#2c9aa9>เลือก </color><color=#FC6142>แตงโมของแซนดิ</color>");
        tutorialWoolyDialogTha.Add("18_2", "<color=#FC6142>แตงโมของแซนดิทำลายพื้นที่วงกว้าง</color> <color=#2c9aa9> ใช้ได้มากเท่าที่ต้องการ เฉพาะด่านนี้เท่านั้น</color>");
        tutorialWoolyDialogTha.Add("35_1", "ฉันว่าถ้าฉัน <color=#FC6142>รวมบล็อคด้วยใยแมงมุม</color> ในการระเบิดของฉัน ฉันจะทำลายมันได้");
        tutorialWoolyDialogTha.Add("21_1", "<color=#2c9aa9>เลือก </color><color=#FC6142>ไม้กายสิทธิ์ของพิกเซล</color>");
        tutorialWoolyDialogTha.Add("21_2", "<color=#FC6142>พิกเซล</color><color=#2c9aa9> ทำลาย</color><color=#FC6142> บล็อคทั้งหมดที่มีสีเดียวกัน</color> <color=#2c9aa9> ใช้ได้มากเท่าที่ต้องการ เฉพาะด่านนี้เท่านั้น</color>");
        tutorialWoolyDialogTha.Add("6_1", "ให้ตายสิ นั้นหมาอัญมณีไม่ใช่เหรอ ทำไมมันถึงแกล้งเป็น<color=#FC6142>หมาโจร</color>");
        tutorialWoolyDialogTha.Add("6_2", "<color=#FC6142>อย่า</color><color=#2c9aa9> ปล่อยให้พวกโจรไปถึง </color><color=#FC6142>ข้างบนสุด!</color>");

        tutorialWoolyDialogTha.Add("6_3", "ฉันจะ <color=#FC6142> ตีหมาโจร</color> ด้วย<color=#FC6142>บล็อคที่กำลังตก</color> เพื่อหยุดพวกมัน");
        tutorialWoolyDialogTha.Add("28_1", "กล่องวิเศษอีกแล้ว! คราวนี้มี <color=#FC6142>ดาบสี</color>");
        tutorialWoolyDialogTha.Add("28_2", "มาระเบิดบล็อค <color=#FC6142>ที่มีดาบสีเดียวกัน</color>อยู่ใกล้กับกล่องเพื่อเก็บสะสม");
        tutorialWoolyDialogTha.Add("28_3", "เพิ่มพลังก็ได้ผลด้วย!");
        tutorialWoolyDialogTha.Add("46_1", "แกปโป บล็อคเหนียวๆ พวกนี้คืออะไร และเราจะทำลายยังไง");
        tutorialWoolyDialogTha.Add("46_3", "<color=#FC6142>ระเบิดบล็อคที่อยู่ข้างสไลม์</color>ทำลายมันและป้องกันไม่ให้มันขยายตัว");
        tutorialWoolyDialogTha.Add("46_4", "<color=#2c9aa9>สไลม์</color><color=#FC6142>สร้างสไลม์เพิ่ม</color> <color=#2c9aa9>ถ้าเราไม่ตีมัน!</color>");

        tutorialWoolyDialogTha.Add("58_1", "ฉันจะทำลาย<color=#FC6142>เกาะป้องกัน</color>พวกนั้นด้วย <color=#FC6142>เพิ่มพลัง</color> หรือ <color=#FC6142>รางวัลคอมโบ!</color>");
        tutorialWoolyDialogTha.Add("71_1", "เฮ้ย <color=#FC6142>กล่องกระดาษลูกฟูก!</color> ฉันจะระเบิดบล็อคที่อยู่ใกล้มันเพื่อเก็บมันและเปิดเผยบล็อคที่อยู่ข้างใน");
        tutorialWoolyDialogTha.Add("89_1", "กระดุมกำลังขวางทางอยู่! ระเบิดบล็อคที่อยู่ถัดจาก<color=#FC6142>ม้วนไหมพรมด้วยกระดุม</color> น่าจะปลดปล่อยมันได้");
        tutorialWoolyDialogTha.Add("89_2", "ได้ผลแฮะ! เอาล่ะ ของแบบเดียวกันที่จะเก็บ<color=#FC6142>ม้วนไหมพรม</color>");
        tutorialWoolyDialogTha.Add("111_1", "<color=#FC6142>กล่องเซอร์ไพรซ์</color>ฉันจะระเบิดบล้อคที่มีสีเดียวกันกับ <color=#FC6142>\"?\"</color> เพื่อเปิดกล่อง");
        tutorialWoolyDialogTha.Add("111_2", "<color=#FC6142>เพิ่มพลังและรางวัลคอมโบ</color>! ได้ผลเหมือนกัน!");
        tutorialWoolyDialogTha.Add("130_1", "ตายละ ฉันต้องการ<color=#FC6142> รูปีสายรุ้ง!</color> ฉันจะ <color=#FC6142>รวมมัน</color> ด้วยบล็อคที่มี <color=#FC6142>สีเดียวกัน</color> เพื่อเก็บมัน!");
        tutorialWoolyDialogTha.Add("130_2", "ดูเหมือนว่า<color=#FC6142> รูปีสายรุ้ง</color> จะเปลี่ยนสีทุกรอบ");
        tutorialWoolyDialogTha.Add("143_1", "โห! <color=#FC6142>ระเบิดเวลา!</color> ฉันต้องระเบิดบล็อคที่อยู่ข้างๆ มัน <color=#FC6142>ก่อนที่มันจะ \"0\"!</color>");
        tutorialWoolyDialogTha.Add("143_2", "<color=#FC6142>เพิ่มพลัง</color>และ<color=#FC6142>รางวัลคอมโบ</color>! ได้ผลเหมือนกัน!");
        tutorialWoolyDialogTha.Add("152_1", "กล่องเซอร์ไพรซ์<color=#FC6142>ฉันจะระเบิดบล้อคที่มีสีเดียวกันกับ <color=#FC6142>\"?\"</color> เพื่อเปิดกล่อง");
        tutorialWoolyDialogTha.Add("152_2", "<color=#FC6142>เพิ่มพลัง</color>และ<color=#FC6142>รางวัลคอมโบ</color>ก็มีลูกเล่นเหมือนกัน");
        tutorialWoolyDialogTha.Add("160_1", "ระวัง! ฉันว่า<color=#FC6142>หลีกเลี่ยง</color> การระเบิด <color=#FC6142>ลูกอมพิษ</color> ด้วยเพิ่มพลังหรือรางวัลคอมโบจะดีกว่า");
        tutorialWoolyDialogTha.Add("160_2", "ฉันจะไปเอาลูกอมพิษมาไว้ที่ <color=#FC6142>พื้น </color>เพื่อเอามันออกไป");
        tutorialWoolyDialogTha.Add("176_1", "หมาโจรแข็งแกร่งกว่าเดิมแล้ว! <color=#FC6142>บล็อคที่กำลังตก</color> น่าจะทำให้<color=#FC6142>หมวกร่ม</color>นั่นหล่นมา");
        tutorialWoolyDialogTha.Add("176_2", "นั่นแหละ! อีกที มันจะได้ไม่ไปถึงยอดบนสุด!");
        tutorialWoolyDialogTha.Add("186_1", "แกปโป มาระเบิดบล็อคพวกนี้กันแล้วมาดูว่าจะเกิดอะไรขึ้น");
        tutorialWoolyDialogTha.Add("186_2", "ไม่นะ <color=#FC6142>กระปุกสไลม์</color> สร้าง <color=#FC6142>บล็อคสไลม์!</color> และทำลายไม่ได้!");
        tutorialWoolyDialogTha.Add("201_1", "ดีงามจัง! ฉันจะระเบิดบล็อคข้างๆ <color=#FC6142>เครื่องหมากฝรั่ง</color> นั่นเพื่อเก็บขนม!");
        tutorialWoolyDialogTha.Add("212_1", "ไม่นะ หมาอัญมณีถูกขัง! ฉันทนไม่ไหว! การระเบิดบล็อค<color=#FC6142>ข้างกรงขัง</color> จะช่วยเปิดกรง");
        tutorialWoolyDialogTha.Add("226_1", "ฟังนะแกปโป ฉันจะทำให้<color=#FC6142>นาฬิกาทราย</color> แตกโดยการระเบิดบล็อค<color=#FC6142>ข้างมัน</color>");
        tutorialWoolyDialogTha.Add("226_2", "เยี่ยม! นาฬิกาทรายทำให้ฉัน<color=#FC6142> ได้เดินเพิ่มอีก 3 ครั้ง!</color>");
        tutorialWoolyDialogTha.Add("251_1", "Oh! <color=#FC6142> เครื่องรางของบรรพบุรุษ!</color> ฉันจะระเบิดบล็อคข้างๆ เพื่อ<color=#FC6142> หมุน</color> แล้วเปลี่ยน <color=#FC6142>ภาพ</color>");
        tutorialWoolyDialogTha.Add("251_2", "จับคู่เครื่องรางทั้งหมดที่มี<color=#FC6142> ภาพเหมือนกัน</color> จะทำให้ฉันเก็บมันได้!");
        tutorialWoolyDialogTha.Add("251_3", "เยี่ยมยอด อีกที");
        tutorialWoolyDialogTha.Add("237_1", "ส่องแสงสว่างให้ทางกลับไป! ฉันจะรัเบิดบล้อคข้าง <color=#FC6142>คบเพลิง</color> เพื่อเก็บมัน!");
        tutorialWoolyDialogTha.Add("276_1", "อุปสรรคเพิ่มขึ้นแล้ว พวกนั้นคือ<color=#FC6142> เกราะเสริมพลัง!</color>");
        tutorialWoolyDialogTha.Add("276_2", "การตีเกราะเสริมพลังด้วย <color=#FC6142>เพิ่มพลังหรือรางวัลคอมโบ</color>น่าจะทำให้ดาบหล่นลงมา");
        tutorialWoolyDialogTha.Add("276_3", "เกราะเสริมพลังนี้ต้อง<color=#FC6142>ตี 3 ครั้ง</color> ถึงจะแตก!");

        tutorialWoolyDialogTha.Add("351_1", "Take the <color=#FC6142>balloons</color> to the top to <color=#FC6142>collect them!</color>");
        tutorialWoolyDialogTha.Add("351_2", "Excellent, do it one more time!");
        tutorialWoolyDialogTha.Add("351_3", "Perfect, now collect them all!");

        tutorialWoolyDialogTha.Add("328_1", "Hit the<color=#FC6142> balloons </color>with blasters to burst them!");
        tutorialWoolyDialogTha.Add("328_2", "Beware, <color=#FC6142>balloons go up</color> if you break blocks in its way!");
        tutorialWoolyDialogTha.Add("328_3", "You can also <color=#FC6142>free balloons </color>by taking them to the top!");

        tutorialWoolyDialogTha.Add("426_1", "The <color=#FC6142>automatic Laser</color> destroys a row of blocks every <color=#FC6142>3 turns</color>!");
        tutorialWoolyDialogTha.Add("426_2", "<color=#FC6142>Play 3 moves</color> and see what happens!");

        tutorialWoolyDialogTha.Add("434_1", "Make <color=#FC6142>three matches</color> next to a <color=#FC6142>manual laser</color> to activate it!");
		tutorialWoolyDialogTha.Add("434_2", "Great! Almost charged!");
		tutorialWoolyDialogTha.Add("434_3", "Excellent!");

        tutorialWoolyDialogTha.Add("501_1", "<color=#FC6142>Voodie Balloons</color> go up if you release blocks above them!");
		tutorialWoolyDialogTha.Add("501_2", "Dont let any <color=#FC6142>Voddie Ballon</color> get to the top!");
		tutorialWoolyDialogTha.Add("501_3", "<color=#FC6142>Hit with blasters</color> the balloons to burst them!");
		tutorialWoolyDialogTha.Add("501_4", "Perfect, now you can stop them!");

		tutorialWoolyDialogTha.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogTha.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogTha.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogTha.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogTha.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogTha.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogTha.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogTha.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogTha.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogTha.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogTha.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogTha.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogTha.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogTha.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogTha.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogTha.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogTha.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogTha.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogTha.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // Published second to last. Only the final table remains to be built after this
        // assignment.
        this.tutorialWoolyDialogTha = tutorialWoolyDialogTha;


        // The final table follows the same pattern: filled through the local first, then stored in
        // its field once every Add has succeeded.
        Hashtable tutorialWoolyDialogMal = new Hashtable();

        tutorialWoolyDialogMal.Add("1_1", "<color=#2c9aa9>Ketik tangan anda</color> pada 2 atau lebih <color=#2c9aa9>Blok</color> dan capai matlamat!");
        tutorialWoolyDialogMal.Add("1_2", "<color=#2c9aa9>Putarkan</color> papan dengan <color=#2c9aa9>menatal</color> kiri atau kanan");
        tutorialWoolyDialogMal.Add("3_1", "Ketik pada <color=#2c9aa9>5 Blok mendatar</color> untuk meletupkan banyak blok dengan cepat.");
        tutorialWoolyDialogMal.Add("3_2", "Mulakan! Gunakan Misai Sihat yang dipatenkan oleh <color=#2c9aa9>KleptoSnacks</color> untuk menyelesaikan semua perkara!");
        tutorialWoolyDialogMal.Add("3_3", "Ketik pada <color=#2c9aa9>5 Blok menegak</color>");
        tutorialWoolyDialogMal.Add("5_1", "Ketik pada <color=#2c9aa9>9 Blok</color> dan bentukkan <color=#2c9aa9>Bom</color> yang kuat.");
        tutorialWoolyDialogMal.Add("7_1", "Ketik pada <color=#2c9aa9>11 Blok</color> untuk menyaksikan kuasa kucing yang sebenar!");
        tutorialWoolyDialogMal.Add("8_1", "Gabungkan <color=#2c9aa9>KUASA KUCING</color> dan hasilkan letupan!");
        tutorialWoolyDialogMal.Add("2_1", "Letupkan Blok di sebelah <color=#2c9aa9>Bola Benang</color> untuk mengumpulnya.");
        tutorialWoolyDialogMal.Add("4_1", "Malapetaka! <color=#2c9aa9>KleptoCats</color> dalam bahaya! Jangan malu-malu dan bantulah mereka!");

        tutorialWoolyDialogMal.Add("9_0", "Guapo, jangan lupa yang saya perlu cepat, bolehkah awak bantu saya dengan cepat?");

        tutorialWoolyDialogMal.Add("9_1", "<color=#2c9aa9>Pilih </color><color=#FC6142>Kaki Guapo.</color>");

        tutorialWoolyDialogMal.Add("9_2", "<color=#2c9aa9>Kaki Guapo </color> <color=#FC6142>meletupkan satu Blok.</color> <color=#2c9aa9> Gunakannya sebanyak mana yang anda suka, hanya untuk Tahap ini.</color>");
        tutorialWoolyDialogMal.Add("13_1", "<color=#2c9aa9>Pilih </color> <color=#FC6142>Papan luncur air Rabano.</color>");
        tutorialWoolyDialogMal.Add("13_2", "<color=#2c9aa9>Rabano meluncur pergi dan </color><color=#FC6142>memusnahkan barisan mendatar.</color><color=#2c9aa9> Gunakannya sebanyak mana yang anda suka, hanya untuk Tahap ini.</color>");
        tutorialWoolyDialogMal.Add("12_1", "Apakah ini?!. Jangan takut Guapo. Saya akan <color=#FC6142>letupkan</color> Blok-blok itu dengan <color=#FC6142>Pita Amaran</color> untuk mengumpulkannya.");
        tutorialWoolyDialogMal.Add("16_1", "<color=#2c9aa9>Pilih </color><color=#FC6142>Api Ghost.</color>");

        tutorialWoolyDialogMal.Add("16_2", "<color=#FC6142>Ghost </color>mengembara melalui setiap Blok dalam <color=#FC6142>garisan menegak.</color><color=#2c9aa9> Gunakannya sebanyak mana yang anda suka, hanya untuk Tahap ini.</color>");
        tutorialWoolyDialogMal.Add("17_1", "Ok, saya akan <color=#FC6142>meletupkan Blok di sebelah Kotak Ajaib</color> untuk menghapuskannya.");
        tutorialWoolyDialogMal.Add("18_1", "<color=#2c9aa9>Pilih </color><color=#FC6142>Tembikai Sandi.</color>");
        tutorialWoolyDialogMal.Add("18_2", "<color=#FC6142>Tembikai Sandi menghancurkan kawasan yang besar.</color><color=#2c9aa9> Gunakannya sebanyak mana yang anda suka, hanya untuk Tahap ini.</color>");
        tutorialWoolyDialogMal.Add("35_1", "Saya rasa jika saya <color=#FC6142>masukkan Blok itu dengan Sarang Labah-labah</color> dalam letupan saya, saya akan dapat menghapuskannya.");
        tutorialWoolyDialogMal.Add("21_1", "<color=#2c9aa9>Pilih </color><color=#FC6142>Tongkat Pixel.</color>");
        tutorialWoolyDialogMal.Add("21_2", "<color=#FC6142>Pixel</color><color=#2c9aa9> memusnahkan</color><color=#FC6142> semua Blok warna yang sama.</color><color=#2c9aa9> Gunakannya sebanyak mana yang anda suka, hanya untuk Tahap ini.</color>");
        tutorialWoolyDialogMal.Add("6_1", "Oh Tuhan! Adakah itu GemDog?! Mengapakah ia berpura-pura menjadi <color=#FC6142>Anjing Bandit?</color>");
        tutorialWoolyDialogMal.Add("6_2", "<color=#FC6142>Jangan</color><color=#2c9aa9> benarkan Bandit sampai ke </color><color=#FC6142>puncak!</color>");

        tutorialWoolyDialogMal.Add("6_3", "Saya akan <color=#FC6142>memukul anjing Bandit</color> dengan <color=#FC6142>Blok yang jatuh</color> untuk menghentikannya.");
        tutorialWoolyDialogMal.Add("28_1", "Lebih banyak Kotak Ajaib! Kini dengan <color=#FC6142>Pedang Berwarna.</color>");
        tutorialWoolyDialogMal.Add("28_2", "Mari letupkan Block <color=#FC6142>yang sama warna dengan pedang</color> di sebelah kotak untuk mengumpulkannya.");
        tutorialWoolyDialogMal.Add("28_3", "Kuasa Tambahan juga berkesan!");
        tutorialWoolyDialogMal.Add("46_1", "Guapo, apakah Blok yang melekit ini dan bagaimana kita boleh memusnahkannya?");
        tutorialWoolyDialogMal.Add("46_3", "<color=#FC6142>Meletupkan Bloks di sebelah Slimes</color>, memusnahkan dan menghalangnya daripada bertambah.");
        tutorialWoolyDialogMal.Add("46_4", "<color=#2c9aa9>Slime </color><color=#FC6142>menjana lebih banyak slime</color> <color=#2c9aa9>jika anda tidak memukulnya!</color>");
        tutorialWoolyDialogMal.Add("58_1", "Saya akan pecahkan <color=#FC6142>Perisai</color> itu dengan <color=#FC6142>Kuasa Tambahan</color> atau <color=#FC6142>Ganjaran Kombo!</color>");
        tutorialWoolyDialogMal.Add("71_1", "Hei, <color=#FC6142>Kotak Kadbod!</color> Saya akan meletupkan Blok di sebelahnya untuk mengumpul dan mendedahkan Blok di dalam.");
        tutorialWoolyDialogMal.Add("89_1", "Butang sedang dalam perjalanan! Letupkan Blok di sebelah<color=#FC6142> Bola Benang dengan Butang</color> mungkin melepaskannya!");
        tutorialWoolyDialogMal.Add("89_2", "Ianya berhasil! Kini, cara yang sama untuk mengumpul<color=#FC6142>Bola Benang</color>.");
        tutorialWoolyDialogMal.Add("111_1", "<color=#FC6142>Kotak Kejutan!</color> Saya akan meletupkan Blok yang sama warna dengan <color=#FC6142>\"?\"</color> untuk membukanya");
        tutorialWoolyDialogMal.Add("111_2", "<color=#FC6142>Kuasa Tambahan dan Ganjaran Kombo</color>! untuk membukanya!");
        tutorialWoolyDialogMal.Add("130_1", "Oh Tuhan! Saya perlukan <color=#FC6142>Rupee Pelangi!</color> Saya akan <color=#FC6142>gabungkannya</color> dengan Blok <color=#FC6142>yang sama warna</color> untuk mendapatkannya!");
        tutorialWoolyDialogMal.Add("130_2", "Nampaknya<color=#FC6142> Rupee Rainbow</color> mengubah warna setiap giliran.");
        tutorialWoolyDialogMal.Add("143_1", "Wah! <color=#FC6142>Bom Jangka!</color> Saya perlu letupkan Blok di sebelahnya <color=#FC6142>sebelum ia ke \"0\"!</color>");
        tutorialWoolyDialogMal.Add("143_2", "<color=#FC6142>Kuasa Tambahan</color> dan <color=#FC6142>Ganjaran Kombo</color> juga berfungsi.");
        tutorialWoolyDialogMal.Add("152_1", "Yum! Saya akan <color=#FC6142>meletupkan</color> Blok <color=#FC6142>warna yang sama</color> seperti <color=#FC6142>Kandi yang lazat</color> untuk saya bawa pulang.");
        tutorialWoolyDialogMal.Add("152_2", "<color=#FC6142>Kuasa Tambahan</color> dan <color=#FC6142>Ganjaran Kombo</color> juga jadilah.");
        tutorialWoolyDialogMal.Add("160_1", "Berhati-hati! Lebih baik saya <color=#FC6142>mengelak</color> daripada meletupkan <color=#FC6142>Kandi Beracun</color> dengan Kuasa ditingkatkan atau Ganjaran Kombo.");
        tutorialWoolyDialogMal.Add("160_2", "Saya akan bawakan Kandi Beracun ke <color=#FC6142>tanah </color>untuk mengeluarkannya.");
        tutorialWoolyDialogMal.Add("176_1", "Anjing Bandits kini lebih kuat! <color=#FC6142>Blok yang jatuh</color> boleh menghentikan <color=#FC6142>Topi Payung itu.</color>");
        tutorialWoolyDialogMal.Add("176_2", "Ya! Sekarang sekali lagi tidak sampai ke puncak!");
        tutorialWoolyDialogMal.Add("186_1", "Guapo, mari letupkan Blok ini dan lihat apa yang berlaku.");
        tutorialWoolyDialogMal.Add("186_2", "Oh tidak! <color=#FC6142>Balang Slime</color> menjanakan <color=#FC6142>Blok Slime!</color> Dan ia tidak boleh dimusnahkan!");
        tutorialWoolyDialogMal.Add("201_1", "Betapa cantiknya! Saya akan meletupkan Blok yang di sebelah <color=#FC6142>Mesin Gula-gula Getah</color> untuk mengumpul hadiah!");
        tutorialWoolyDialogMal.Add("212_1", "Oh tidak! Anjing Gem telah dikurung! Saya tidak boleh tahan! Meletupkan Blok <color=#FC6142>di sebelah Penjara</color> boleh membukanya.");
        tutorialWoolyDialogMal.Add("226_1", "Lihatlah Guapo, saya akan memecahkan <color=#FC6142>Hourglass</color> dengan meletupkan Blok <color=#FC6142>di sebelahnya.</color>");
        tutorialWoolyDialogMal.Add("226_2", "Hebat!, Hourglass memberi saya<color=#FC6142> 3 langkah tambahan!</color>");
        tutorialWoolyDialogMal.Add("251_1", "Oh! <color=#FC6142> Totem Leluhur</color> Saya akan letupkan Blok bersebelahannya untuk<color=#FC6142> memutarkannya</color> dan menukarkan <color=#FC6142>imej.</color>");
        tutorialWoolyDialogMal.Add("251_2", "Memadankan semua Totem dengan imej<color=#FC6142> yang sama</color> akan membolehkan saya mengumpulnya!");
        tutorialWoolyDialogMal.Add("251_3", "Cemerlang, sekali lagi.");
        tutorialWoolyDialogMal.Add("237_1", "Cahaya untuk perjalanan pulang! Saya akan letupkan Blok di sebelah <color=#FC6142>Obor Api</color> untuk mendapatkannya!");
        tutorialWoolyDialogMal.Add("276_1", "Lebih banyak halangan, ianya adalah <color=#FC6142> Perisai yang Diperkuat!</color>");
        tutorialWoolyDialogMal.Add("276_2", "Menekan Perisai yang Diperkuat dengan <color=#FC6142>Kuasa Tambahan atau Ganjaran Kombo</color> boleh menghentikan pedang itu!");
        tutorialWoolyDialogMal.Add("276_3", "Perisai yang Diperkuat ini memerlukan <color=#FC6142>3 pukulan</color> untuk dipecahkan!");

        tutorialWoolyDialogMal.Add("351_1", "Take the <color=#FC6142>balloons</color> to the top to <color=#FC6142>collect them!</color>");
        tutorialWoolyDialogMal.Add("351_2", "Excellent, do it one more time!");
        tutorialWoolyDialogMal.Add("351_3", "Perfect, now collect them all!");

        tutorialWoolyDialogMal.Add("328_1", "Hit the<color=#FC6142> balloons </color>with blasters to burst them!");
        tutorialWoolyDialogMal.Add("328_2", "Beware, <color=#FC6142>balloons go up</color> if you break blocks in its way!");
        tutorialWoolyDialogMal.Add("328_3", "You can also <color=#FC6142>free balloons </color>by taking them to the top!");

        tutorialWoolyDialogMal.Add("426_1", "The <color=#FC6142>automatic Laser</color> destroys a row of blocks every <color=#FC6142>3 turns</color>!");
        tutorialWoolyDialogMal.Add("426_2", "<color=#FC6142>Play 3 moves</color> and see what happens!");

        tutorialWoolyDialogMal.Add("434_1", "Make <color=#FC6142>three matches</color> next to a <color=#FC6142>manual laser</color> to activate it!");
		tutorialWoolyDialogMal.Add("434_2", "Great! Almost charged!");
		tutorialWoolyDialogMal.Add("434_3", "Excellent!");

        tutorialWoolyDialogMal.Add("501_1", "<color=#FC6142>Voodie Balloons</color> go up if you release blocks above them!");
		tutorialWoolyDialogMal.Add("501_2", "Dont let any <color=#FC6142>Voddie Ballon</color> get to the top!");
		tutorialWoolyDialogMal.Add("501_3", "<color=#FC6142>Hit with blasters</color> the balloons to burst them!");
		tutorialWoolyDialogMal.Add("501_4", "Perfect, now you can stop them!");

		tutorialWoolyDialogMal.Add("601_1", "Faites correspondre les oreillers de même couleur que <color=#FC6142>« ? »</color> pour exploser la <color=#FC6142>boîte surprise</color>!");
        tutorialWoolyDialogMal.Add("701_1", "La <color=#FC6142>mouche</color> mettra la pagaille sur votre plateau si vous ne l’arrêtez pas! ");
        tutorialWoolyDialogMal.Add("701_2", "Pour arrêter la  <color=#FC6142>mouche</color>, faites une correspondance au-dessus d’elle");
        tutorialWoolyDialogMal.Add("726_1", "Lorsque des flèches se trouvent sur une voie, c'est qu’il s’agit d’une <color=#FC6142>voie tournante</color>");
        tutorialWoolyDialogMal.Add("726_2", "Lorsque vous faites une correspondance, la <color=#FC6142>voie tournante</color> se déplace dans la direction indiquée par les flèches ");
        tutorialWoolyDialogMal.Add("726_3", "La <color=#FC6142>voie tournante</color> crée ou empêche les opportunités sur le plateau - jouez judicieusement !");
        tutorialWoolyDialogMal.Add("834_1", "Faites une correspondance à côté du <color=#FC6142>cubcake</color> pour le toucher");
        tutorialWoolyDialogMal.Add("834_2", "Le  <color=#FC6142>cubcake</color> prendra une couleur, touchez-le 2 fois supplémentaires");
        tutorialWoolyDialogMal.Add("834_3", "Lorsque vous le toucherez 3 fois, il génèrera des blocs de la <color=#FC6142>couleur du cubcake</color>");
        tutorialWoolyDialogMal.Add("876_1", "Voici le <color=#FC6142>serpent</color>");
        tutorialWoolyDialogMal.Add("876_2", "À chaque fois que vous faites une correspondance sur le plateau, le <color=#FC6142>serpent</color> mangera un oreiller de n’importe quelle couleur");
        tutorialWoolyDialogMal.Add("876_3", "Terminez le niveau avant que le serpent ne mange tous les oreillers du plateau");

        tutorialWoolyDialogMal.Add("1001_1", "This <color=#FC6142>chicken</color> is stucked in the board, help it to escape ");
		tutorialWoolyDialogMal.Add("1001_2", "Making a match next to the <color=#FC6142>chicken</color> the egg will hatch ");
		tutorialWoolyDialogMal.Add("1001_3", "One more match next to the <color=#FC6142>chicken</color> will free it from the board");

        tutorialWoolyDialogMal.Add("1026_1", "There is a <color=#FC6142>turle</color> stucked in the board");
		tutorialWoolyDialogMal.Add("1026_2", "To release it, make a match next to the <color=#FC6142>turtle</color>");
		tutorialWoolyDialogMal.Add("1026_3", "The next match will release the <color=#FC6142>turtle</color>  from the board");
		tutorialWoolyDialogMal.Add("1026_4", "Be careful, the <color=#FC6142>turtle</color> will block the pillows above it");

        // This is the last of the fourteen assignments. When it runs, the constructor returns with
        // every dialog field set. Nothing here checks that the tables agree on their key sets, so
        // adding or removing a key means editing each table by hand.
        this.tutorialWoolyDialogMal = tutorialWoolyDialogMal;
    }
}
