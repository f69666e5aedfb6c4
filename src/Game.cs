using UnityEngine;

/// <summary>
/// Serializable so the whole instance can be written out as the saved game; these fields are the
/// save format.
/// </summary>
[System.Serializable]
public class Game {

	public bool GoldCount;							//Boolean that checks whether player can collect gold
	public int Gold;										//Amount of coins collected
	/// <summary>
	/// This and tutorialShown are the only fields with a non-default start value; everything else
	/// starts false or 0.
	/// </summary>
	public float coolDown = 300f;						//Cooldown for watching ads
	public int Score;										//Game Score
	public int BestScore;									//Best Game Score
	public bool HitPlat;									//Boolean that checks whether the player hit a platform
	public bool ReadyForGame;							//Boolean that sets whether the player if ready for game
	public bool isMoveable;								//Boolean that checks whether the player is movable
	public bool gemIsSpawned;							//Boolean that checks whether the gem is spawned
	public int dieCount;									//Counter to check how many times the player has died (for ads)
	public int adCounter;									//Counter to check how many waves have played (for ads)
	public int playerTicker;								//Counter to load data for players [Not Used]

	//Booleans that check which player is active and which character is unlocked
	public bool PlayerOne;												
	/// <summary>
	/// These are the selection flags: the camera scripts follow the highest-numbered true one, so
	/// only one should be set at a time.
	/// </summary>
	public bool PlayerTwo;
	public bool PlayerThree;
	public bool PlayerFour;
	public bool PlayerFive;
	public bool PlayerSix;
	public bool PlayerSeven;
	public bool PlayerEight;
	public bool PlayerNine;
	public bool PlayerTen;
	public bool PlayerEleven;
	public bool PlayerTwelve;
	public bool PlayerThirteen;
	public bool PlayerFourteen;
	public bool PlayerFifteen;
	public bool PlayerSixteen;
	public bool PlayerSeventeen;
	public bool PlayerEighteen;

	/// <summary>
	/// Ownership flags start at Three; One and Two have none.
	/// </summary>
	public bool PlayerThreeOwn;
	public bool PlayerFourOwn;
	public bool PlayerFiveOwn;
	public bool PlayerSixOwn;
	public bool PlayerSevenOwn;
	public bool PlayerEightOwn;
	public bool PlayerNineOwn;
	public bool PlayerTenOwn;
	public bool PlayerElevenOwn;
	public bool PlayerTwelveOwn;
	public bool PlayerThirteenOwn;
	public bool PlayerFourteenOwn;
	public bool PlayerFifteenOwn;
	public bool PlayerSixteenOwn;
	public bool PlayerSeventeenOwn;
	public bool PlayerEighteenOwn;

	public bool UnlockSpaceforce;									//Boolean checkf if UnlockSpaceForce has been met
	public bool FiftyScored;												//Boolean checkf if FiftyScore has been met
	public bool HundoScored;												//Boolean checkf if HundoScoreScore has been met
	public bool PlayersUnlocked;										//Boolean checkf if PlayersUnlocked has been met
	public bool MusicIsMuted;											//Boolean that checks if music is muted
	public bool Paused;														//Boolean that checks if the player paused
	public bool tutorialShown = true;								//Boolean that checks if the tutorial is still to be shown (a new player sees it until HideTut)


	public Game (){}
	/// <summary>
	/// A single shared instance read by every script; a fresh Game has nothing selected or owned.
	/// </summary>
	public static Game current = new Game ();
}
