/// <summary>
/// What a dialogue panel shows: the lines of a dialogue id from the table, or (id 0) the given lines;
/// the layer, the background texture name, and whether it runs in the battle guide.
/// </summary>
public class DialoguePanelData
{
	public int dialogudId;
	public object dialogueList;
	public bool isMissionDialgue;
	public int lay;
	public bool battleGuid;
	public object bg;
}
