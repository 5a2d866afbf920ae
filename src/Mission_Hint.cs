/*
 * Shows a hint for the current main mission when Get_Hint is called, mapping mission numbers 1
 * through 30 to fixed English sentences on one Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission_Hint : MonoBehaviour {

	public Text HintTxt;


	/// <summary>
	/// The number is read at call time, so calling this again after the mission changes replaces
	/// the hint with the new mission's sentence.
	/// </summary>
	public void Get_Hint()
	{
		// A number outside 1 to 30, such as 0, matches no case and leaves whatever text was
		// already showing.
		switch (Mission_Stuff.MainMissionNo)
		{
			case 1:
				HintTxt.text = "Collect All Foods.";
				break;
			case 2:
				HintTxt.text = "Get Sports Car.";
				break;
			case 3:
				HintTxt.text = "Drop Containers To Airport.";
				break;
			case 4:
				HintTxt.text = "Take Ambulance And Follow Direction.";
				break;
			case 5:
				HintTxt.text = "Find Bomb Near By Petrol Pump.";
				break;
			case 6:
				HintTxt.text = "Follow Arrow And Get Back Him Safely.";
				break;
			case 7:
				HintTxt.text = "Save Girl Before She Died.";
				break;
			// Missions 8 and 16 show the same sentence.
			case 8:
				HintTxt.text = "Follow Arrow And Kill Terrorist.";
				break;
			case 9:
				HintTxt.text = "Get 3 Limo Cars.";
			break;
			case 10:
				HintTxt.text = "Kill Terroist In Airport.";
				break;
			case 11:
				HintTxt.text = "Find Missing Car Near By Hospital.";
				break;
			case 12:
				HintTxt.text = "Secure From Terrorist To Citizens.";
				break;
			case 13:
				HintTxt.text = "Guide Boy To Meet With GirlFriend.";
				break;
			case 14:
				// The bracketed tag is part of the text and appears on screen as written.
				HintTxt.text = "Stolen Car In Given Time[OPEN].";
				break;
 			case 15:
				HintTxt.text = "Drop Any 5 Containers To target.";
				break;
			case 16:
				HintTxt.text = "Follow Arrow And Kill Terrorist.";
				break;
 			case 17:
				HintTxt.text = "Get Document In Given Time .";
				break;
			case 18:
				HintTxt.text = "Drop Him To Airport Safely.";
				break;
			case 19:
				HintTxt.text = "Blast That Three Cars.";
				break;
			case 20:
				HintTxt.text = "Find And Kill All Terrorist In Police Station.";
				break;
			case 21:
				HintTxt.text = "Driving Limit is 4 K.M.";
				break;
			case 22:
				HintTxt.text = "Get 3 Monster Truck In Given Time.";
				break;
			case 23:
				HintTxt.text = "Sports Car May Be Near By Construction Side.";
				break;
			case 24:
				HintTxt.text = "Kill Terrorist With Any Car.";
				break;
			case 25:
				HintTxt.text = "Deliver Truck To Destibation.";
				break;
			case 26:
				HintTxt.text = "Kill That Terrorist.";
				break;
			case 27:
				HintTxt.text = "Go To Airport And Follow Arrow.";
				break;
			case 28:
				HintTxt.text = "Get Important Document.";
				break;		
			case 29:
				HintTxt.text = "Take Glider. They Are On Terrace.";
				break;
			// Thirty is the highest mission number handled; a mission beyond it gets no hint until
			// a case is added here.
			case 30:
				HintTxt.text = "Get 2 Bus In Given Time.";
				break;
		}
	}
}
