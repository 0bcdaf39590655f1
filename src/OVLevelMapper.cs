/*
 * Maps a chosen game, one of seven level groups and a position in that group to a level name, and
 * tracks achievement counts for each level. initLevelMapper must run first: it sets the game and
 * refills seven ordered name lists, each holding fifteen names when filled. The setLevelType
 * overloads choose the group and store its string form under the PlayerPrefs key
 * "LoadLevelMainType". subLevelID picks the entry; it can be set directly or stepped up to 14.
 * Saving achievements reads and writes PlayerPrefs keys built from the current level name and,
 * once a Steam controller is supplied, unlocks numbered achievements computed from the group and
 * the position.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A plain class rather than a MonoBehaviour, so its owner creates it with new and must call
/// initLevelMapper before any lookup; until then every name list is null.
/// </summary>
public class OVLevelMapper {

	/// <summary>
	/// The order here matches the multiples 0 to 6 of 45 written out in getSteamAchievementNumber.
	/// A new member would need its own branch there, in both string conversions and in
	/// getCurrentLevelName.
	/// </summary>
	public enum LevelType
	{
		simple = 0,
		calm = 1,
		bright = 2,
		creative = 3,
		clouded = 4,
		aggressive = 5,
		twisted = 6
	};

	/// <summary>
	/// Only the first three members have level lists and GUI titles. For MindBounce and MindTanks,
	/// initLevelMapper leaves every list empty and the GUI title lookup logs an error and returns
	/// null.
	/// </summary>
	public  enum GameName
	{
		MindCubes = 0,
		MindReflection = 1,
		MindGravnic = 2,
		MindBounce = 3,
		MindTanks = 4
	}

	/// <summary>
	/// Set only by initLevelMapper. It selects the name prefix, the GUI titles and the separate
	/// achievement key for the MindGravnic aggressive group.
	/// </summary>
	private GameName gameName;
	/// <summary>
	/// Public, so it can be assigned without going through setLevelType, which skips the
	/// PlayerPrefs write; it defaults to simple (0).
	/// </summary>
	public LevelType currentMainLevelType;

	/// <summary>
	/// Stays null until SetSteamController is called; while it is null, saveAchievementsForSubLevel
	/// still saves locally but unlocks nothing on Steam.
	/// </summary>
	private OVSteamController steamController;

	/// <summary>
	/// One ordered list per group. The position in the list, not the number in the name, decides
	/// play order, so index 5 of the MindCubes simple list is "Level99".
	/// </summary>
	private List<string> simpleMindLevels;
	private List<string> calmMindLevels;
	private List<string> brightMindLevels;
	private List<string> creativeMindLevels;
	private List<string> cloudedMindLevels;
	private List<string> aggressiveMindLevels;
	private List<string> twistedMindLevels;

	/// <summary>
	/// Zero-based index into the current group's list, expected to stay within 0..14; it also feeds
	/// the Steam achievement number.
	/// </summary>
	public int subLevelID;

	//---------------------------------------------------------------
	// This function needs to be called one time per Game in OV
	// to set up all level names with the correct naming scheme.
	//---------------------------------------------------------------
	public void initLevelMapper(GameName newGameName)
	{
		// Each call replaces all seven lists, so calling it again for another game discards the
		// previous names instead of appending to them.
		gameName = newGameName;
		simpleMindLevels = new List<string>();
		calmMindLevels = new List<string>();
		brightMindLevels = new List<string>();
		creativeMindLevels = new List<string>();
		cloudedMindLevels = new List<string>();
		aggressiveMindLevels = new List<string>();
		twistedMindLevels = new List<string>();



        // ---------------------------------    MindCubes   -------------------------------------------------
        if ( gameName == GameName.MindCubes )
		{
			// Concatenating a string with an int gives names such as "Level1". The last twisted
			// entry below appends the text "Boss" instead of a number.
			string Name = "Level";
			
			// Simple Mind
			simpleMindLevels.Add(Name + 1);
			simpleMindLevels.Add(Name + 2);
			simpleMindLevels.Add(Name + 3);
			simpleMindLevels.Add(Name + 4);
			simpleMindLevels.Add(Name + 7);
            simpleMindLevels.Add(Name + 99);
            simpleMindLevels.Add(Name + 11);
			simpleMindLevels.Add(Name + 14);
			simpleMindLevels.Add(Name + 16);
            simpleMindLevels.Add(Name + 17);
            simpleMindLevels.Add(Name + 23);
			simpleMindLevels.Add(Name + 30);
			simpleMindLevels.Add(Name + 48);
            simpleMindLevels.Add(Name + 74);
            simpleMindLevels.Add(Name + 24);

			// Calm Mind
			calmMindLevels.Add(Name + 5);
			calmMindLevels.Add(Name + 6);
            calmMindLevels.Add(Name + 8);
            calmMindLevels.Add(Name + 9);
            calmMindLevels.Add(Name + 13);
            calmMindLevels.Add(Name + 15);
            calmMindLevels.Add(Name + 21);
            calmMindLevels.Add(Name + 22);
            calmMindLevels.Add(Name + 45);
            calmMindLevels.Add(Name + 47);
            calmMindLevels.Add(Name + 25);
            calmMindLevels.Add(Name + 10);
            calmMindLevels.Add(Name + 60);
            calmMindLevels.Add(Name + 57);
            calmMindLevels.Add(Name + 69);

			// Bright Mind
			brightMindLevels.Add(Name + 12);
			brightMindLevels.Add(Name + 31);
            brightMindLevels.Add(Name + 18);
            brightMindLevels.Add(Name + 19);
            brightMindLevels.Add(Name + 27);
            brightMindLevels.Add(Name + 28);
            brightMindLevels.Add(Name + 52);
            brightMindLevels.Add(Name + 34);
            brightMindLevels.Add(Name + 39);
            brightMindLevels.Add(Name + 41);
            brightMindLevels.Add(Name + 42);
            brightMindLevels.Add(Name + 43);
            brightMindLevels.Add(Name + 51);
            brightMindLevels.Add(Name + 103);
            brightMindLevels.Add(Name + 78);

			// Creative Mind
			creativeMindLevels.Add(Name + 84);
			creativeMindLevels.Add(Name + 100);
            creativeMindLevels.Add(Name + 49);
            creativeMindLevels.Add(Name + 36);
            creativeMindLevels.Add(Name + 53);
            creativeMindLevels.Add(Name + 76);
            creativeMindLevels.Add(Name + 77);
            creativeMindLevels.Add(Name + 80);
            creativeMindLevels.Add(Name + 63);
            creativeMindLevels.Add(Name + 83);
            creativeMindLevels.Add(Name + 46);
            creativeMindLevels.Add(Name + 89);
            creativeMindLevels.Add(Name + 90);
            creativeMindLevels.Add(Name + 96);
            creativeMindLevels.Add(Name + 40);

            // Clouded Mind
			cloudedMindLevels.Add(Name + 20);
			cloudedMindLevels.Add(Name + 32);
            cloudedMindLevels.Add(Name + 50);
            cloudedMindLevels.Add(Name + 61);
            cloudedMindLevels.Add(Name + 66);
            cloudedMindLevels.Add(Name + 68);
            cloudedMindLevels.Add(Name + 82);
            cloudedMindLevels.Add(Name + 86);
            cloudedMindLevels.Add(Name + 87);
            cloudedMindLevels.Add(Name + 88);
            cloudedMindLevels.Add(Name + 94);
            cloudedMindLevels.Add(Name + 101);
            cloudedMindLevels.Add(Name + 104);
            cloudedMindLevels.Add(Name + 95);
            cloudedMindLevels.Add(Name + 97);

            // Aggressive Mind
			aggressiveMindLevels.Add(Name + 26);
			aggressiveMindLevels.Add(Name + 29);
            aggressiveMindLevels.Add(Name + 33);
            aggressiveMindLevels.Add(Name + 44);
            aggressiveMindLevels.Add(Name + 55);
            aggressiveMindLevels.Add(Name + 56);
            aggressiveMindLevels.Add(Name + 64);
            aggressiveMindLevels.Add(Name + 65);
            aggressiveMindLevels.Add(Name + 70);
            aggressiveMindLevels.Add(Name + 71);
            aggressiveMindLevels.Add(Name + 73);
            aggressiveMindLevels.Add(Name + 81);
            aggressiveMindLevels.Add(Name + 85);
            aggressiveMindLevels.Add(Name + 92);
            aggressiveMindLevels.Add(Name + 93);

            // Twisted Mind
			twistedMindLevels.Add(Name + 72);
			twistedMindLevels.Add(Name + 35);
            twistedMindLevels.Add(Name + 37);
            twistedMindLevels.Add(Name + 38);
            twistedMindLevels.Add(Name + 58);
            twistedMindLevels.Add(Name + 59);
            twistedMindLevels.Add(Name + 62);
            twistedMindLevels.Add(Name + 67);
            twistedMindLevels.Add(Name + 75);
            twistedMindLevels.Add(Name + 79);
            twistedMindLevels.Add(Name + 91);
            twistedMindLevels.Add(Name + 98);
            twistedMindLevels.Add(Name + 54);
            twistedMindLevels.Add(Name + 102);
            // Fifteenth entry, index 14, which hasNextLevel treats as the end of the group.
            twistedMindLevels.Add(Name + "Boss");
        }
        // ------------------------------------------------   END MindCubes   ------------------------------------------------


        // ---------------------------------    MindReflection   -------------------------------------------------
        if ( gameName == GameName.MindReflection )
		{
			// This block fills six groups and leaves the twisted list empty, so selecting twisted
			// for this game makes any name lookup throw from the list indexer.
			string Name = "MRLevel";
			
			// Simple Mind
			simpleMindLevels.Add(Name + 1);
            simpleMindLevels.Add(Name + 4);
            simpleMindLevels.Add(Name + 2);
            simpleMindLevels.Add(Name + 5);
            simpleMindLevels.Add(Name + 6);
            simpleMindLevels.Add(Name + 12);
            simpleMindLevels.Add(Name + 7);
            simpleMindLevels.Add(Name + 8);
            simpleMindLevels.Add(Name + 11);
            simpleMindLevels.Add(Name + 14);
            simpleMindLevels.Add(Name + 13);
            simpleMindLevels.Add(Name + 9);
            simpleMindLevels.Add(Name + 10);
            simpleMindLevels.Add(Name + 3);
			simpleMindLevels.Add(Name + 15);

			// Calm Mind
			calmMindLevels.Add(Name + 21);
			calmMindLevels.Add(Name + 16);
            calmMindLevels.Add(Name + 17);
            calmMindLevels.Add(Name + 19);
            calmMindLevels.Add(Name + 20);
            calmMindLevels.Add(Name + 18);
            calmMindLevels.Add(Name + 77);
            calmMindLevels.Add(Name + 22);
            calmMindLevels.Add(Name + 23);
            calmMindLevels.Add(Name + 32);
            calmMindLevels.Add(Name + 37);
            calmMindLevels.Add(Name + 38);
            calmMindLevels.Add(Name + 33);
            calmMindLevels.Add(Name + 40);
            calmMindLevels.Add(Name + 39);

			// Bright Mind
			brightMindLevels.Add(Name + 41);
			brightMindLevels.Add(Name + 42);
			brightMindLevels.Add(Name + 43);
			brightMindLevels.Add(Name + 44);
			brightMindLevels.Add(Name + 45);
			brightMindLevels.Add(Name + 46);
			brightMindLevels.Add(Name + 47);
			brightMindLevels.Add(Name + 48);
			brightMindLevels.Add(Name + 49);
            brightMindLevels.Add(Name + 72);
            brightMindLevels.Add(Name + 74);
            brightMindLevels.Add(Name + 78);
            brightMindLevels.Add(Name + 80);
            brightMindLevels.Add(Name + 70);
            brightMindLevels.Add(Name + 73);

			// Creative Mind
			creativeMindLevels.Add(Name + 27);
			creativeMindLevels.Add(Name + 28);
			creativeMindLevels.Add(Name + 26);
			creativeMindLevels.Add(Name + 29);
			creativeMindLevels.Add(Name + 30);
			creativeMindLevels.Add(Name + 31);
			creativeMindLevels.Add(Name + 35);
			creativeMindLevels.Add(Name + 36);
			creativeMindLevels.Add(Name + 79);
			creativeMindLevels.Add(Name + 81);
			creativeMindLevels.Add(Name + 82);
			creativeMindLevels.Add(Name + 83);
			creativeMindLevels.Add(Name + 84);
            creativeMindLevels.Add(Name + 34);
            creativeMindLevels.Add(Name + 59);

            // Clouded Mind
			cloudedMindLevels.Add(Name + 58);
			cloudedMindLevels.Add(Name + 52);
			cloudedMindLevels.Add(Name + 53);
			cloudedMindLevels.Add(Name + 54);
			cloudedMindLevels.Add(Name + 55);
			cloudedMindLevels.Add(Name + 56);
			cloudedMindLevels.Add(Name + 57);
			cloudedMindLevels.Add(Name + 51);
			cloudedMindLevels.Add(Name + 61);
            cloudedMindLevels.Add(Name + 62);
            cloudedMindLevels.Add(Name + 63);
            cloudedMindLevels.Add(Name + 64);
            cloudedMindLevels.Add(Name + 65);
            cloudedMindLevels.Add(Name + 66);
            cloudedMindLevels.Add(Name + 67);

			// Aggressive Mind
			aggressiveMindLevels.Add(Name + 24);
			aggressiveMindLevels.Add(Name + 25);
			aggressiveMindLevels.Add(Name + 50);
            aggressiveMindLevels.Add(Name + 60);
			aggressiveMindLevels.Add(Name + 68);
			aggressiveMindLevels.Add(Name + 69);
			aggressiveMindLevels.Add(Name + 75);
			aggressiveMindLevels.Add(Name + 76);
			aggressiveMindLevels.Add(Name + 85);
			aggressiveMindLevels.Add(Name + 86);
            aggressiveMindLevels.Add(Name + 71);
            aggressiveMindLevels.Add(Name + 88);
            aggressiveMindLevels.Add(Name + 90);
            aggressiveMindLevels.Add(Name + 89);
            aggressiveMindLevels.Add(Name + 87);
        }
        // ------------------------------------------------   END MindReflection   ------------------------------------------------

        
		
		
		// ---------------------------------    MindGravnic   -------------------------------------------------
		if ( gameName == GameName.MindGravnic )
		{
			// As with MindReflection, the twisted list stays empty for this game.
			string Name = "MGLevel";
			
			// Simple Mind
			simpleMindLevels.Add(Name + 10);
			simpleMindLevels.Add(Name + 8);
			simpleMindLevels.Add(Name + 7);
			simpleMindLevels.Add(Name + 9);
			simpleMindLevels.Add(Name + 11);
			simpleMindLevels.Add(Name + 1);
			simpleMindLevels.Add(Name + 3);
			simpleMindLevels.Add(Name + 14);
			simpleMindLevels.Add(Name + 16);
            simpleMindLevels.Add(Name + 12);
            simpleMindLevels.Add(Name + 5);
            simpleMindLevels.Add(Name + 4);
            simpleMindLevels.Add(Name + 18);
            simpleMindLevels.Add(Name + 19);
            simpleMindLevels.Add(Name + 17);
			
			// Calm Mind
			calmMindLevels.Add(Name + 23);
			calmMindLevels.Add(Name + 22);
			calmMindLevels.Add(Name + 52);
			calmMindLevels.Add(Name + 2);
			calmMindLevels.Add(Name + 21);
			calmMindLevels.Add(Name + 31);
            calmMindLevels.Add(Name + 36);
            calmMindLevels.Add(Name + 51);
            calmMindLevels.Add(Name + 24);
            calmMindLevels.Add(Name + 15);
            calmMindLevels.Add(Name + 41);
            calmMindLevels.Add(Name + 46);
            calmMindLevels.Add(Name + 47);
            calmMindLevels.Add(Name + 53);
            calmMindLevels.Add(Name + 50);
			
			// Bright Mind
			brightMindLevels.Add(Name + 54);
			brightMindLevels.Add(Name + 28);
			brightMindLevels.Add(Name + 30);
			brightMindLevels.Add(Name + 13);
			brightMindLevels.Add(Name + 33);
			brightMindLevels.Add(Name + 34);
			brightMindLevels.Add(Name + 55);
			brightMindLevels.Add(Name + 56);
            brightMindLevels.Add(Name + 59);
            brightMindLevels.Add(Name + 57);
            brightMindLevels.Add(Name + 61);
            brightMindLevels.Add(Name + 63);
            brightMindLevels.Add(Name + 65);
            brightMindLevels.Add(Name + 58);
            brightMindLevels.Add(Name + 64);
			
			// Creative Mind
			creativeMindLevels.Add(Name + 6);
			creativeMindLevels.Add(Name + 38);
			creativeMindLevels.Add(Name + 39);
			creativeMindLevels.Add(Name + 42);
			creativeMindLevels.Add(Name + 27);
			creativeMindLevels.Add(Name + 43);
			creativeMindLevels.Add(Name + 44);
			creativeMindLevels.Add(Name + 45);
			creativeMindLevels.Add(Name + 62);
			creativeMindLevels.Add(Name + 26);
			creativeMindLevels.Add(Name + 66);
			creativeMindLevels.Add(Name + 67);
			creativeMindLevels.Add(Name + 68);
            creativeMindLevels.Add(Name + 48);
            creativeMindLevels.Add(Name + 25);
			
			// Clouded Mind
			cloudedMindLevels.Add(Name + 20);
			cloudedMindLevels.Add(Name + 35);
            cloudedMindLevels.Add(Name + 37);
            cloudedMindLevels.Add(Name + 32);
            cloudedMindLevels.Add(Name + 49);
            cloudedMindLevels.Add(Name + 29);
            cloudedMindLevels.Add(Name + 40);
            cloudedMindLevels.Add(Name + 60);
            cloudedMindLevels.Add(Name + 69);
            cloudedMindLevels.Add(Name + 70);
            cloudedMindLevels.Add(Name + 72);
            cloudedMindLevels.Add(Name + 74);
            cloudedMindLevels.Add(Name + 75);
            cloudedMindLevels.Add(Name + 73);
            cloudedMindLevels.Add(Name + 71);
			
			// Aggressive Mind
			aggressiveMindLevels.Add(Name + 17);
			aggressiveMindLevels.Add(Name + 18);
			aggressiveMindLevels.Add(Name + 25);
			aggressiveMindLevels.Add(Name + 32);
			aggressiveMindLevels.Add(Name + 40);
			aggressiveMindLevels.Add(Name + 45);
			aggressiveMindLevels.Add(Name + 50);
			aggressiveMindLevels.Add(Name + 57);
			aggressiveMindLevels.Add(Name + 58);
			aggressiveMindLevels.Add(Name + 61);
			aggressiveMindLevels.Add(Name + 63);
			aggressiveMindLevels.Add(Name + 64);
			aggressiveMindLevels.Add(Name + 67);
			aggressiveMindLevels.Add(Name + 75);
			aggressiveMindLevels.Add(Name + 73);
		}
		// ------------------------------------------------   END MindGravnic   ------------------------------------------------
		
	}




	//---------------------------------------------------------------
	// These functions of the OVLevelMapper manage the current 
	// MainLevelType:
	//---------------------------------------------------------------


	public void setLevelTypeFromPP()
	{								
		// PlayerPrefs.GetString returns an empty string when the key is missing. That matches no
		// name, so the type stays as it was and is written back.
		setLevelType( PlayerPrefs.GetString("LoadLevelMainType") );
	}


	/// <summary>
	/// Assigns and stores in one step, so the next setLevelTypeFromPP call restores this group.
	/// </summary>
	public void setLevelType(LevelType levelTpe)
	{
		currentMainLevelType = levelTpe;
		PlayerPrefs.SetString( "LoadLevelMainType" , getCurrentmainLevelTypeAsString() );
	}

	/// <summary>
	/// The button's GameObject name must be one of the seven strings such as "CalmMind"; any other
	/// name leaves the type unchanged.
	/// </summary>
	public void setLevelType(GameObject levelButton)
	{
		setLevelType( levelButton.name );
	}
	
	/// <summary>
	/// Inverse of getCurrentmainLevelTypeAsString. An unmatched name, null included, assigns
	/// nothing, yet the current type is still written to PlayerPrefs.
	/// </summary>
	public void setLevelType(string mainLevelName)
	{
		// parse string with Enum
		     if( mainLevelName == "SimpleMind" 		)	currentMainLevelType = LevelType.simple;
		else if( mainLevelName == "CalmMind" 		)	currentMainLevelType = LevelType.calm;
		else if( mainLevelName == "BrightMind" 		)	currentMainLevelType = LevelType.bright;
		else if( mainLevelName == "CreativeMind" 	)	currentMainLevelType = LevelType.creative;
		else if( mainLevelName == "CloudedMind" 	)	currentMainLevelType = LevelType.clouded;
		else if( mainLevelName == "AggressiveMind"	)	currentMainLevelType = LevelType.aggressive;
		else if( mainLevelName == "TwistedMind" 	)	currentMainLevelType = LevelType.twisted;

		PlayerPrefs.SetString( "LoadLevelMainType" , getCurrentmainLevelTypeAsString() );
	}

	/// <summary>
	/// Produces the same seven strings that setLevelType(string) accepts, so the value stored under
	/// "LoadLevelMainType" round-trips. The error path is reached only when the field holds a
	/// number outside 0..6, for example through a cast.
	/// </summary>
	public string getCurrentmainLevelTypeAsString()
	{
		if ( currentMainLevelType == LevelType.simple )			return "SimpleMind";
		if ( currentMainLevelType == LevelType.calm ) 			return "CalmMind";
		if ( currentMainLevelType == LevelType.bright ) 		return "BrightMind";
		if ( currentMainLevelType == LevelType.creative )		return "CreativeMind";
		if ( currentMainLevelType == LevelType.clouded ) 		return "CloudedMind";
		if ( currentMainLevelType == LevelType.aggressive ) 	return "AggressiveMind";
		if ( currentMainLevelType == LevelType.twisted ) 		return "TwistedMind";

		Debug.LogError("getCurrentmainLevelTypeAsString: currentlMainLevelTypeNotSetUp!");
		return null;
	}

	/// <summary>
	/// Display titles differ per game while the enum stays shared; for example, calm reads "THE
	/// JUMPING MIND" in MindReflection. MindBounce and MindTanks match no block and get null after
	/// the error log.
	/// </summary>
	public string getCurrentmainLevelTypeAsGUIString()
	{
		if ( gameName == GameName.MindCubes )
		{
			if ( currentMainLevelType == LevelType.simple )			return "THE SIMPLE MIND";
			if ( currentMainLevelType == LevelType.calm ) 			return "THE CALM MIND";
			if ( currentMainLevelType == LevelType.bright ) 		return "THE BRIGHT MIND";
			if ( currentMainLevelType == LevelType.creative )		return "THE CREATIVE MIND";
			if ( currentMainLevelType == LevelType.clouded ) 		return "THE CLOUDED MIND";
			if ( currentMainLevelType == LevelType.aggressive ) 	return "THE AGGRESSIVE MIND";
			if ( currentMainLevelType == LevelType.twisted ) 		return "THE TWISTED MIND";
		}

		if ( gameName == GameName.MindReflection )
		{
			if ( currentMainLevelType == LevelType.simple )			return "THE BREAKABLE MIND";
			if ( currentMainLevelType == LevelType.calm ) 			return "THE JUMPING MIND";
			if ( currentMainLevelType == LevelType.bright ) 		return "THE RESPONDING MIND";
			if ( currentMainLevelType == LevelType.creative )		return "THE SPLIT MIND";
			if ( currentMainLevelType == LevelType.clouded ) 		return "THE PLAYFUL MIND";
			if ( currentMainLevelType == LevelType.aggressive ) 	return "THE RAGING MIND";
			if ( currentMainLevelType == LevelType.twisted ) 		return "THE UNBALANCED MIND";
		}

		if ( gameName == GameName.MindGravnic )
		{
			if ( currentMainLevelType == LevelType.simple )			return "THE EARLY MIND";
			if ( currentMainLevelType == LevelType.calm ) 			return "THE BLOCKED MIND";
			if ( currentMainLevelType == LevelType.bright ) 		return "THE ENDANGERED MIND";
			if ( currentMainLevelType == LevelType.creative )		return "THE MANY MINDS";
			if ( currentMainLevelType == LevelType.clouded ) 		return "THE ADJUSTING MIND";
			if ( currentMainLevelType == LevelType.aggressive ) 	return "THE FORGETFUL MIND";
			if ( currentMainLevelType == LevelType.twisted ) 		return "THE DEPERATE MIND";
		}


		Debug.LogError("getCurrentmainLevelTypeAsString: currentlMainLevelTypeNotSetUp!");
		return null;
	}

	/// <summary>
	/// Same mapping as getCurrentmainLevelTypeAsString, but for any given type, and it leaves the
	/// current state untouched.
	/// </summary>
	public string getLevelTypeAsString(LevelType tmpType)
	{		
		if ( tmpType == LevelType.simple )			return "SimpleMind";
		if ( tmpType == LevelType.calm ) 			return "CalmMind";
		if ( tmpType == LevelType.bright ) 			return "BrightMind";
		if ( tmpType == LevelType.creative )		return "CreativeMind";
		if ( tmpType == LevelType.clouded ) 		return "CloudedMind";
		if ( tmpType == LevelType.aggressive ) 		return "AggressiveMind";
		if ( tmpType == LevelType.twisted ) 		return "TwistedMind";

		Debug.LogError("getLevelTypeAsString: tmpType does not exists.");
		return null;
	}


	//---------------------------------------------------------------
	// These functions of the OVLevelMapper manage the current 
	// Sublevels of a mainLevelType:
	//   USE THIS ONE TO SET LEVELS!
	//---------------------------------------------------------------

	public bool hasNextLevel()
	{
		// Shares its bound with setSubLevelIDToNextLevel: with fifteen entries per list, ID 13
		// still reports a next level and ID 14 does not.
		if( subLevelID < 14 )	return true; // last level of a cluster has ID 14 and is always visited.
		else					return false;		
	}

	public string getCurrentLevelName()
	{
		// subLevelID is used to load the levels
		if ( currentMainLevelType == LevelType.simple )			return simpleMindLevels[subLevelID];
		if ( currentMainLevelType == LevelType.calm ) 			return calmMindLevels[subLevelID];
		if ( currentMainLevelType == LevelType.bright ) 		return brightMindLevels[subLevelID];
		if ( currentMainLevelType == LevelType.creative )		return creativeMindLevels[subLevelID];
		if ( currentMainLevelType == LevelType.clouded ) 		return cloudedMindLevels[subLevelID];
		if ( currentMainLevelType == LevelType.aggressive ) 	return aggressiveMindLevels[subLevelID];
		if ( currentMainLevelType == LevelType.twisted ) 		return twistedMindLevels[subLevelID];

		Debug.LogError("OVLEvelMapper: getCurrentLevelName did not find the current main level type.");
		return string.Empty; 
	}

	/// <summary>
	/// Same lookup for any index without touching subLevelID. getAchievementsKey uses it, so
	/// achievement keys follow the current group.
	/// </summary>
	public string getCurrentLevelName(int ID)
	{
		// ID is used to load achievement levels
		if ( currentMainLevelType == LevelType.simple )			return simpleMindLevels[ID];
		if ( currentMainLevelType == LevelType.calm ) 			return calmMindLevels[ID];
		if ( currentMainLevelType == LevelType.bright ) 		return brightMindLevels[ID];
		if ( currentMainLevelType == LevelType.creative )		return creativeMindLevels[ID];
		if ( currentMainLevelType == LevelType.clouded ) 		return cloudedMindLevels[ID];
		if ( currentMainLevelType == LevelType.aggressive ) 	return aggressiveMindLevels[ID];
		if ( currentMainLevelType == LevelType.twisted ) 		return twistedMindLevels[ID];

		Debug.LogError("OVLEvelMapper: getCurrentLevelName did not find the current main level type.");
		return string.Empty; 
	}

	/// <summary>
	/// No range check: a value outside 0..14 shows up later as an indexer exception in
	/// getCurrentLevelName and shifts the Steam number.
	/// </summary>
	public void setSubLevelID(int ID)
	{
		subLevelID = ID;
	}
	public void setSubLevelIDToNextLevel()
	{
		// Stays at 14 once reached, so repeated calls on the last level keep returning that
		// level's name.
		if( subLevelID < 14 )
			subLevelID++;
	}
	
	


	//---------------------------------------------------------------
	// These functions of the OVLevelMapper manage the Achievement Levels:
	//---------------------------------------------------------------

	public int getAchievementsForSubLevel( int levelNumber )
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so levels never saved report zero
		// achievements.
		Debug.Log("Loading PlayerPref: "+ getAchievementsKey( levelNumber ));
		return PlayerPrefs.GetInt( getAchievementsKey(levelNumber) );
	}

	/// <summary>
	/// The MindGravnic aggressive group replays levels of the other groups, so its counts get keys
	/// of their own, e.g. "MGLevel17_AggressiveMind_Achievements".
	/// </summary>
	private string getAchievementsKey( int levelNumber )
	{
		// Only this game and group use the longer key; every other case is the level name plus
		// "_Achievements", for example "Level99_Achievements".
		if( gameName == GameName.MindGravnic && currentMainLevelType == LevelType.aggressive )
			return getCurrentLevelName(levelNumber) +"_"+ getCurrentmainLevelTypeAsString() +"_Achievements";
		return getCurrentLevelName(levelNumber) +"_Achievements";
	}

	public void saveAchievementsForSubLevel( int amount )
	{
		// Reads the stored count for the current sub-level. Only a strictly higher amount changes
		// anything, so replaying with fewer or equal achievements is ignored.
		int oldAchievements = PlayerPrefs.GetInt( getAchievementsKey(subLevelID) );
		if( oldAchievements < amount )
		{
			// Adjusts the running total by the difference: with a total of 10, an old count of 1
			// and a new amount of 3, the total becomes 10 - 1 + 3 = 12.
			PlayerPrefs.SetInt("TotalAchievements", PlayerPrefs.GetInt("TotalAchievements") - 
			                          PlayerPrefs.GetInt( getAchievementsKey(subLevelID) ) + amount );
			PlayerPrefs.SetInt( getAchievementsKey(subLevelID) , amount );
			// Local progress is flushed before the Steam check, so it is kept even when no
			// controller is set.
			PlayerPrefs.Save();

			// store achievements to steam:
			if( steamController == null)
			{
				Debug.LogError("OVLevelMapper: Steamcontroller is not set up!");
				return;
			}

			// Base ID for this sub-level; the loop adds 0, 1 or 2 for each of its three
			// achievement slots.
			int steamAchievementNumber = getSteamAchievementNumber();
			for( int i = 0 ; i < 3 ; i++ )
			{
				// Unlocks only slots newly reached: raising the count from 1 to 3 unlocks base + 1
				// and base + 2. Slots past index 2 are never considered, even if amount exceeds 3.
				if( i < amount && i >= oldAchievements )
				{
					int StAchv = steamAchievementNumber + i;

					Debug.Log("Steam Acheivement Saved with ID: "+ StAchv);
					steamController.UnlockAchievement(StAchv);
				}
			}
		}
	}

	/// <summary>
	/// Must be called before saveAchievementsForSubLevel for Steam unlocks to happen; passing null
	/// turns them off again.
	/// </summary>
	public void SetSteamController(OVSteamController newController)
	{
		steamController = newController;
	}

	/// <summary>
	/// Lays out Steam IDs as 45 per group (15 levels times 3 slots) plus 3 per sub-level: bright
	/// with subLevelID 4 gives 2*45 + 4*3 = 102. gameName is not read here, so the same group and
	/// position give the same ID in every game.
	/// </summary>
	public int getSteamAchievementNumber()
	{
		int sum = 0;

		// add levels from the mind above to sum:
		if(currentMainLevelType == LevelType.simple)
			sum = 0;
		else if( currentMainLevelType == LevelType.calm )
			sum = 15*3; // add 15 levels a 3 Achievements = 45
		else if( currentMainLevelType == LevelType.bright )
			sum = 2*15*3; // add 30 levels
		else if( currentMainLevelType == LevelType.creative )
			sum = 3*15*3; // add 45 levels
		else if( currentMainLevelType == LevelType.clouded )
			sum = 4*15*3; // add 60 levels
		else if( currentMainLevelType == LevelType.aggressive )
			sum = 5*15*3; // add 75 levels
		else if( currentMainLevelType == LevelType.twisted )
			sum = 6*15*3; // add 90 levels

		// add levels from the current mind:
		sum += (subLevelID * 3); // add 3 levels for every level

		return sum;
	}


}
