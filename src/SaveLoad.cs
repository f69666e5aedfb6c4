/*
 * Saves the single Game.current object to SavedGame.dat under Application.persistentDataPath with
 * BinaryFormatter and reads it back. SaveGame serializes the whole Game.current graph, opening the
 * file if it exists or creating it otherwise. LoadGame deserializes through SaveGameBinder, which
 * rejects any type outside an allowed set before it is built. It then copies the loaded fields one
 * by one onto Game.current, which must already exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public static class SaveLoad
{
    /// <summary>
    /// Every type named in the stream passes through BindToType during Deserialize. A name that
    /// does not resolve, or that resolves outside the allowed set, throws SerializationException
    /// and aborts the load.
    /// </summary>
    private sealed class SaveGameBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null rather than throwing when the name cannot be resolved, and
            // the check below turns that null into an exception.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsSaveDataType(type))
            {
                throw new SerializationException("Unexpected type in save file: " + typeName);
            }
            return type;
        }

        /// <summary>
        /// A recursive check. Arrays are judged by their element type, and generic types pass only
        /// when they are List&lt;&gt; of allowed arguments. Every other type must come from Game's
        /// assembly or be a primitive, string, decimal, DateTime or TimeSpan. For example,
        /// List&lt;int[]&gt; passes through List, then int[], then int.
        /// Dictionary&lt;string,int&gt; fails at the generic-definition test.
        /// </summary>
        private static bool IsSaveDataType(Type type)
        {
            if (type.IsArray)
            {
                return IsSaveDataType(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                if (type.GetGenericTypeDefinition() != typeof(List<>))
                {
                    return false;
                }
                foreach (Type arg in type.GetGenericArguments())
                {
                    if (!IsSaveDataType(arg))
                    {
                        return false;
                    }
                }
                return true;
            }
            // Accepts any type compiled into the same assembly as Game, not only Game itself.
            return type.Assembly == typeof(Game).Assembly
                || type.IsPrimitive
                || type == typeof(string)
                || type == typeof(decimal)
                || type == typeof(DateTime)
                || type == typeof(TimeSpan);
        }
    }
    /// <summary>
    /// Game.current must be non-null, because every serializable field of it is written. This path
    /// sets no binder, since types are only vetted when reading.
    /// </summary>
    public static void SaveGame()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // An existing file is opened with FileMode.Open and written from its start. A missing file
        // is created fresh in the else branch.
        if (File.Exists(Application.persistentDataPath + "/SavedGame.dat"))
        {
            FileStream save = File.Open(Application.persistentDataPath + "/SavedGame.dat", FileMode.Open);
            Game g = new Game();
            g.HitPlat = Game.current.HitPlat;
            g.Gold = Game.current.Gold;
            g.Score = Game.current.Score;
            g.BestScore = Game.current.BestScore;
            g.ReadyForGame = Game.current.ReadyForGame;
            g.isMoveable = Game.current.isMoveable;
            g.PlayerOne = Game.current.PlayerOne;
            g.PlayerTwo = Game.current.PlayerTwo;
            g.PlayerThree = Game.current.PlayerThree;
            g.PlayerFour = Game.current.PlayerFour;
            g.PlayerFive = Game.current.PlayerFive;
            g.PlayerSix = Game.current.PlayerSix;
            g.PlayerSeven = Game.current.PlayerSeven;
            g.PlayerEight = Game.current.PlayerEight;
            g.PlayerNine = Game.current.PlayerNine;
            g.PlayerTen = Game.current.PlayerTen;
            g.PlayerEleven = Game.current.PlayerEleven;
            g.PlayerTwelve = Game.current.PlayerTwelve;
            g.PlayerThirteen = Game.current.PlayerThirteen;
            g.PlayerFourteen = Game.current.PlayerFourteen;
            g.PlayerFifteen = Game.current.PlayerFifteen;
            g.PlayerSixteen = Game.current.PlayerSixteen;
            g.PlayerSeventeen = Game.current.PlayerSeventeen;
            g.Paused = Game.current.Paused;
            g.PlayerThreeOwn = Game.current.PlayerThreeOwn;
            g.PlayerFourOwn = Game.current.PlayerFourOwn;
            g.PlayerFiveOwn = Game.current.PlayerFiveOwn;
            g.PlayerSixOwn = Game.current.PlayerSixOwn;
            g.PlayerSevenOwn = Game.current.PlayerSevenOwn;
            g.PlayerEightOwn = Game.current.PlayerEightOwn;
            g.PlayerNineOwn = Game.current.PlayerNineOwn;
            g.PlayerTenOwn = Game.current.PlayerTenOwn;
            g.PlayerElevenOwn = Game.current.PlayerElevenOwn;
            g.PlayerTwelveOwn = Game.current.PlayerTwelveOwn;
            g.PlayerThirteenOwn = Game.current.PlayerThirteenOwn;
            g.PlayerFourteenOwn = Game.current.PlayerFourteenOwn;
            g.PlayerFifteenOwn = Game.current.PlayerFifteenOwn;
            g.PlayerSixteenOwn = Game.current.PlayerSixteenOwn;
            g.PlayerSeventeenOwn = Game.current.PlayerSeventeenOwn;
            g.MusicIsMuted = Game.current.MusicIsMuted;
            g.gemIsSpawned = Game.current.gemIsSpawned;
            g.dieCount = Game.current.dieCount;
            g.adCounter = Game.current.adCounter;
            g.coolDown = Game.current.coolDown;
            g.PlayerEighteenOwn = Game.current.PlayerEighteenOwn;
            g.tutorialShown = Game.current.tutorialShown;
            g.PlayerEighteen = Game.current.PlayerEighteen;
            g.UnlockSpaceforce = Game.current.UnlockSpaceforce;

            // Serialize walks the object graph of Game.current and throws SerializationException
            // if it reaches a member type that is not serializable.
            bf.Serialize(save, Game.current);
            save.Close();

        }
        else
        {
            FileStream save = File.Create(Application.persistentDataPath + "/SavedGame.dat");
            Game g = new Game();
            g.HitPlat = Game.current.HitPlat;
            g.Score = Game.current.Score;
            g.Gold = Game.current.Gold;
            g.BestScore = Game.current.BestScore;
            g.ReadyForGame = Game.current.ReadyForGame;
            g.isMoveable = Game.current.isMoveable;
            g.MusicIsMuted = Game.current.MusicIsMuted;
            g.PlayerOne = Game.current.PlayerOne;
            g.PlayerTwo = Game.current.PlayerTwo;
            g.PlayerThree = Game.current.PlayerThree;
            g.PlayerFour = Game.current.PlayerFour;
            g.PlayerFive = Game.current.PlayerFive;
            g.PlayerSix = Game.current.PlayerSix;
            g.PlayerSeven = Game.current.PlayerSeven;
            g.PlayerEight = Game.current.PlayerEight;
            g.PlayerNine = Game.current.PlayerNine;
            g.PlayerTen = Game.current.PlayerTen;
            g.PlayerEleven = Game.current.PlayerEleven;
            g.PlayerTwelve = Game.current.PlayerTwelve;
            g.PlayerThirteen = Game.current.PlayerThirteen;
            g.PlayerFourteen = Game.current.PlayerFourteen;
            g.PlayerFifteen = Game.current.PlayerFifteen;
            g.PlayerSixteen = Game.current.PlayerSixteen;
            g.PlayerSeventeen = Game.current.PlayerSeventeen;
            g.coolDown = Game.current.coolDown;
            g.Paused = Game.current.Paused;
            g.PlayerThreeOwn = Game.current.PlayerThreeOwn;
            g.PlayerFourOwn = Game.current.PlayerFourOwn;
            g.PlayerFiveOwn = Game.current.PlayerFiveOwn;
            g.PlayerSixOwn = Game.current.PlayerSixOwn;
            g.PlayerSevenOwn = Game.current.PlayerSevenOwn;
            g.PlayerEightOwn = Game.current.PlayerEightOwn;
            g.PlayerNineOwn = Game.current.PlayerNineOwn;
            g.PlayerTenOwn = Game.current.PlayerTenOwn;
            g.PlayerElevenOwn = Game.current.PlayerElevenOwn;
            g.PlayerTwelveOwn = Game.current.PlayerTwelveOwn;
            g.PlayerThirteenOwn = Game.current.PlayerThirteenOwn;
            g.PlayerFourteenOwn = Game.current.PlayerFourteenOwn;
            g.PlayerFifteenOwn = Game.current.PlayerFifteenOwn;
            g.PlayerSixteenOwn = Game.current.PlayerSixteenOwn;
            g.PlayerSeventeenOwn = Game.current.PlayerSeventeenOwn;
            g.gemIsSpawned = Game.current.gemIsSpawned;
            g.UnlockSpaceforce = Game.current.UnlockSpaceforce;
            g.dieCount = Game.current.dieCount;
            g.adCounter = Game.current.adCounter;
            g.PlayerEighteen = Game.current.PlayerEighteen;
            g.PlayerEighteenOwn = Game.current.PlayerEighteenOwn;
            g.tutorialShown = Game.current.tutorialShown;
            bf.Serialize(save, Game.current);
            save.Close();
        }
    }

    /// <summary>
    /// When no save exists, the method only logs a message, so Game.current keeps its current
    /// values, such as on a first launch.
    /// </summary>
    public static void LoadGame()
    {
        if (File.Exists(Application.persistentDataPath + "/SavedGame.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder vets each type named in the file before the formatter creates an instance
            // of it.
            bf.Binder = new SaveGameBinder();
            FileStream load = File.Open(Application.persistentDataPath + "/SavedGame.dat", FileMode.Open);
            Game g;
            // finally closes the file even when the binder or the cast throws. The exception still
            // reaches the caller, and Game.current stays untouched because copying has not yet
            // started.
            try { g = (Game)bf.Deserialize(load); }
            finally { load.Close(); }
            // Only the fields listed below are restored. SaveGame writes a field added to Game
            // automatically, but loading leaves it at its current value until a line is added
            // here.
            Game.current.HitPlat = g.HitPlat;
            Game.current.Gold = g.Gold;
            Game.current.Score = g.Score;
            Game.current.BestScore = g.BestScore;
            Game.current.ReadyForGame = g.ReadyForGame;
            Game.current.isMoveable = g.isMoveable;
            Game.current.Paused = g.Paused;
            Game.current.PlayerOne = g.PlayerOne; 
            Game.current.PlayerTwo = g.PlayerTwo; 
            Game.current.PlayerThree = g.PlayerThree; 
            Game.current.PlayerFour = g.PlayerFour; 
            Game.current.PlayerFive = g.PlayerFive; 
            Game.current.PlayerSix = g.PlayerSix; 
            Game.current.PlayerSeven = g.PlayerSeven; 
            Game.current.PlayerEight = g.PlayerEight; 
            Game.current.PlayerNine = g.PlayerNine;
            Game.current.PlayerTen = g.PlayerTen; 
            Game.current.PlayerEleven = g.PlayerEleven; 
            Game.current.PlayerTwelve = g.PlayerTwelve; 
            Game.current.PlayerThirteen = g.PlayerThirteen; 
            Game.current.PlayerFourteen = g.PlayerFourteen; 
            Game.current.PlayerFifteen = g.PlayerFifteen;
            Game.current.PlayerSixteen = g.PlayerSixteen; 
            Game.current.PlayerSeventeen = g.PlayerSeventeen;
            Game.current.MusicIsMuted = g.MusicIsMuted;
            Game.current.tutorialShown = g.tutorialShown;
            Game.current.FiftyScored = g.FiftyScored;
            Game.current.HundoScored = g.HundoScored;
            Game.current.playerTicker = g.playerTicker;
            Game.current.PlayerEighteen = g.PlayerEighteen;
            Game.current.PlayerEighteenOwn = g.PlayerEighteenOwn;
            Game.current.PlayerThreeOwn = g.PlayerThreeOwn;
            Game.current.PlayerFourOwn = g.PlayerFourOwn;
            Game.current.PlayerFiveOwn = g.PlayerFiveOwn;
            Game.current.PlayerSixOwn = g.PlayerSixOwn;
            Game.current.PlayerSevenOwn = g.PlayerSevenOwn;
            Game.current.PlayerEightOwn = g.PlayerEightOwn;
            Game.current.PlayerNineOwn = g.PlayerNineOwn;
            Game.current.PlayerTenOwn = g.PlayerTenOwn;
            Game.current.PlayerElevenOwn = g.PlayerElevenOwn;
            Game.current.PlayerTwelveOwn = g.PlayerTwelveOwn;
            Game.current.PlayerThirteenOwn = g.PlayerThirteenOwn;
            Game.current.PlayerFourteenOwn = g.PlayerFourteenOwn;
            Game.current.PlayerFifteenOwn = g.PlayerFifteenOwn;
            Game.current.PlayerSixteenOwn = g.PlayerSixteenOwn;
            Game.current.PlayerSeventeenOwn = g.PlayerSeventeenOwn;
            Game.current.gemIsSpawned = g.gemIsSpawned;
            Game.current.dieCount = g.dieCount;
            Game.current.adCounter = g.adCounter;
            Game.current.coolDown = g.coolDown;
            Game.current.UnlockSpaceforce = g.UnlockSpaceforce;


        }
        else
        {
            Debug.Log("File Does Not Exist");

            //No game saved!
        }
    }
}
