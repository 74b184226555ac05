///<summary>
///     A character of the Characters table: its name, how many the player has and how many fit in storage
///</summary>
public class CharClass
{
	public string Name { get; set; }
	public int Cant { get; set; }
	public int CantStorage { get; set; }
}
