/*
 * Shows one campaign mission entry. It swaps the Go label's font to suit the current locale and
 * shows locked or finished state. When selected, it either broadcasts a popup or stores its map
 * and dialogue states in Game and loads level 11.
 */
using UnityEngine;

[System.Serializable]
public class CampaignMission : MonoBehaviour
{
	public UILabel MissionID;
	public UILabel Name;
	public UILabel Setting;
	public UISprite Boss;
	public MapStates MapState;
	public DialogueStates DialogueState;
	public bool Locked = false;
	public bool Finished = false;
	public UILabel GoText;
	public GameObject Check;
	
	private Localization loc;
	
	void OnEnable()
	{
		if(Localization.instance != null)
			OnLocalize(Localization.instance);
	}
	
	public void OnLocalize(Localization locale)
	{
		// A null locale keeps the previously stored one.
		if ( locale )
			loc = locale;
		
		// A result equal to the key itself means no font is set for this locale, so the label
		// keeps its current font.
		string fontName = loc.Get("Font");
		if(fontName != "Font")
		{
		    if(GoText.font.name != fontName){
  				GameObject FontObject = (GameObject)Resources.Load("Fonts/" + fontName);
  				GoText.font = (UIFont)FontObject.GetComponent(typeof(UIFont));
		    }
		}
	}
	
	void Start()
	{
		// Relies on loc having been set through OnEnable.
		if(Locked)GoText.text = loc.Get("Locked");
		Check.SetActiveRecursively(Finished);
	}
	
	void Update()
	{
	}
	
	void OnSelectMission()
	{
		if(Locked)
			NGUITools.Broadcast("LoadPopup");
		else
		{
			Game.DialogueState = DialogueState;
			Game.MapState = MapState;
			Game.Manager.LoadLevel(11);	
			Debug.Log("Selected mission: " + Name.text);
		}
	}
}
