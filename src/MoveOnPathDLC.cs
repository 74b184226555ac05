// El retrato del jugador en el tambor del mapa DLC: el mismo que el del mapa (MoveOnPath), se pone sobre el botón
// del siguiente nivel (child) y camina hasta él desde el botón anterior al volver de ganar un nivel.
public class MoveOnPathDLC : MoveOnPath
{
}
