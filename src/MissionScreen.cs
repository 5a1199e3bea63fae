/*
 * Fills the mission screen for the player's current mission level. It reads the stored level and
 * checks that level's three missions against their totals. Finished missions get a faded
 * description, and unfinished ones have their check icon hidden. It then writes the completed
 * count, sizes the progress bar, and shows the level title, the wrapped descriptions, and the next
 * rank and reward. Awake publishes the instance so other objects can reach it through Instance.
 */
using UnityEngine;
using static Enums;

public class MissionScreen : MonoBehaviour
{
	public GameObject StatusBar;
	public GameObject TextStatusBar;
	public GameObject TextDescription1;
	public GameObject TextDescription2;
	public GameObject TextDescription3;
	public GameObject TextLevel;
	public GameObject IconCheck1;
	public GameObject IconCheck2;
	public GameObject IconCheck3;
	public GameObject TextRank;
	public GameObject TextReward;
	int amountOfMissionsComplete;
	
	/// <summary>
	/// Full width of the progress bar when every mission is complete; the bar's width is scaled
	/// down from this.
	/// </summary>
	const float TOTAL_WEIGHT_STATUS_BAR = 270f;
	/// <summary>
	/// Wrap limit used by ArrangeString; any single word longer than this makes it throw.
	/// </summary>
	const float MAX_CHAR = 23f;
	const int MAX_LINES = 2;
	
	public static MissionScreen Instance {get; private set;}
	
	// Use this for initialization
	void Awake () 
	{
		Instance = this;
	}
	
	void Start () 
	{
		MissionManager missionManager = MissionManager.Instance;
		StorageManager storageManager = StorageManager.Instance;
		int missionIndex = storageManager.GetMissionsLevel();
		// Missions sit three per level, so level 2 owns indices 6, 7 and 8. All missions of
		// earlier levels count as complete before the current three are checked.
		amountOfMissionsComplete = missionIndex * 3;
        		
		if(missionManager.missionsStatus[missionIndex * 3] == MissionManager.MISSIONS[missionIndex * 3].Total)
		{
			amountOfMissionsComplete ++;
			Color temporaryColor = TextDescription1.GetComponent<tk2dTextMesh>().color;
			// Finished missions keep their colour but drop to 30% opacity; unfinished ones keep
			// full opacity and lose their check icon instead.
			TextDescription1.GetComponent<tk2dTextMesh>().color = new Color(temporaryColor.r, temporaryColor.g, temporaryColor.b, 0.3f);
		}
		else
		{
			IconCheck1.SetActiveRecursively(false);
		}
		
		if(missionManager.missionsStatus[missionIndex * 3 + 1] == MissionManager.MISSIONS[missionIndex * 3 + 1].Total)
		{
			amountOfMissionsComplete ++;
			Color temporaryColor = TextDescription2.GetComponent<tk2dTextMesh>().color;
			TextDescription2.GetComponent<tk2dTextMesh>().color = new Color(temporaryColor.r, temporaryColor.g, temporaryColor.b, 0.3f);
		}
		else
		{
			IconCheck2.SetActiveRecursively(false);
		}
		
		if(missionManager.missionsStatus[missionIndex * 3 + 2] == MissionManager.MISSIONS[missionIndex * 3 + 2].Total)
		{
			amountOfMissionsComplete ++;
			Color temporaryColor = TextDescription3.GetComponent<tk2dTextMesh>().color;
			TextDescription3.GetComponent<tk2dTextMesh>().color = new Color(temporaryColor.r, temporaryColor.g, temporaryColor.b, 0.3f);
		}
		else
		{
			IconCheck3.SetActiveRecursively(false);
		}
		
		tk2dTextMesh textMesh = TextStatusBar.GetComponent<tk2dTextMesh>();
		textMesh.text = amountOfMissionsComplete + " / " + missionManager.missionsStatus.Length;
		textMesh.Commit();
		
		float totalWeight = 0;
		// The float constant keeps this a float division: with 30 missions and 5 complete, 270 * 5
		// / 30 gives a width of 45.
		totalWeight = TOTAL_WEIGHT_STATUS_BAR * amountOfMissionsComplete / MissionManager.MISSIONS.Count;
		StatusBar.GetComponent<tk2dSlicedSprite>().dimensions = new Vector2(totalWeight, StatusBar.GetComponent<tk2dSlicedSprite>().dimensions.y);
		
		textMesh = TextLevel.GetComponent<tk2dTextMesh>();
		textMesh.text = Strings.MISSION_LEVEL + missionIndex + " - " + Strings.PLAYER_LEVEL[missionIndex];
		textMesh.Commit();
		
		textMesh = TextDescription1.GetComponent<tk2dTextMesh>();
		textMesh.text = ArrangeString(MissionManager.MISSIONS[missionIndex*3].Description);
		textMesh.Commit();
		
		textMesh = TextDescription2.GetComponent<tk2dTextMesh>();
		textMesh.text = ArrangeString(MissionManager.MISSIONS[missionIndex*3 + 1].Description);
		textMesh.Commit();
		
		textMesh = TextDescription3.GetComponent<tk2dTextMesh>();
		textMesh.text = ArrangeString(MissionManager.MISSIONS[missionIndex*3 + 2].Description);
		textMesh.Commit();
		
		textMesh = TextRank.GetComponent<tk2dTextMesh>();
		// With 30 missions there are 10 levels, so levels 0 to 8 show the next rank and reward,
		// and level 9 shows dashes.
		if(missionIndex < MissionManager.MISSIONS.Count/3 - 1)
		textMesh.text = Strings.PLAYER_LEVEL[missionIndex + 1];
		else textMesh.text = "- - -";
		textMesh.Commit();
		
		textMesh = TextReward.GetComponent<tk2dTextMesh>();
		if(missionIndex < MissionManager.MISSIONS.Count/3 - 1)
		textMesh.text = Strings.PROMOTION_DESCRIPTION[missionIndex + 1];
		else textMesh.text = "- - -";
		textMesh.Commit();
		
	}
	
	// Método que arranja o String para que a descrição da missão fique no formato correto, com o máximo de MAX_CHAR caracteres por linha
	string ArrangeString(string description)
	{
		string[] lines = new string[MAX_LINES];
		int actualLine = 0;
		
		for(int i=0; i<MAX_LINES; i++)
		{
			lines[i] = string.Empty;
		}
			
		// Each word is appended with a trailing space. Once the current line plus the next word
		// reaches MAX_CHAR, a newline closes the line and the word starts the next one. For
		// example, a 20-character line followed by a 3-letter word gives 23, so the word moves
		// down.
		string[] words = description.Split(' ');
		
		for(int i=0; i<words.Length; i++)
		{
			// Se algum caso a palavra for maior que o máximo, estoura uma exceção
			if(words[i].Length > MAX_CHAR) 
				throw new System.Exception("!!! ERRO !!! MissionScreen - palavra maior que o máximo");
			
			// Se o tamanho da string atual + a próxima palavra for maior que o máximo, pula uma linha e a coloca na linha seguinte
			if(lines[actualLine].Length + words[i].Length >= MAX_CHAR) 
			{
				lines[actualLine]+="\n";
				actualLine++;
				lines[actualLine] += words[i] + " ";
			}
			// se não, adiciona na atual.
			else 
			{
				lines[actualLine] += words[i] + " ";
			
			}
		}
		// Each line already ends in a newline or a space, so joining needs no separator.
		return string.Join(string.Empty, lines);
	}
}
