/*
 * Holds the English wording of the game as static arrays and strings, grouped by screen.
 * dilKontrol and mdilKontrol read these fields when the stored language is "English" or any value
 * other than "Turkish". They keep references to the arrays, not copies, so a change to an element
 * shows up for every reader. Readers pick entries by fixed index, so each string's position is
 * part of its meaning and must match the same position in TurkishStrings.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EnglishStrings : MonoBehaviour
{
    
//String arrays defined
	
	[NonSerialized]
	public static string[] Gazlar = new string[]{"Wow!", "Such a Combo!", "Incredible!", "You Rock!", "On Fire!", "Aye Caramba!", "Holly Fudge!"};
	
	/// <summary>
	/// Eight taunts. Together with the seven cheers in Gazlar above, they are handed on whole as
	/// osuruk and gaz, so any reader should take counts from the array length.
	/// </summary>
	[NonSerialized]
	public static string[] Osuruklar = new string[]{"Boooo!", "WTF?", "U know what, u suck!", "Noob!", "Loser", "You are a failure.", "You are not cool enough.", "Need more vespane gas!"};
	
	[NonSerialized]
	public static string Go = "Go!";
	
	/// <summary>
	/// dilKontrol reads all eighteen entries by index: 0 to 7 are menu and settings labels, 8 is
	/// the language's own name shown as the current choice, and 14 and 15 are help and invite.
	/// </summary>
	[NonSerialized]
	public static string[] AnaMenu = new string[]{"Yeah", "Nope", "Remove Ads", "Settings", "Sound", "Music", "Vibration", "Language", "English", "Restore Purchase",
		"Our next rounds comin' from you!", "Cheers!", "You deserve it already!", "Then take it!", "Guide", "Invite", "Now, you can play the game with a cool head...", "Ads bothered us, too!\nGood riddance, they left"};
	
	[NonSerialized]
	public static string[] BizKimiz = new string[]{"Art", "Programming", "Music", "Tap on them\nfor more"};
	
	/// <summary>
	/// Thirteen entries; dilKontrol reads only indices 1 to 3 and 7 to 12.
	/// </summary>
	[NonSerialized]
	public static string[] SkorYazilari = new string[]{"Coming\nSoon", "Record of Your Record", "Your Best Score is", "You Held on For","You Lost", "Finger", "Fingers", "Friends", "Global", "Leaderboard", "Achivements", 
		"Connect with Facebook", "Compete with your friends"};
	
	/// <summary>
	/// mdilKontrol shows one tip at random and uses the same index into its sprite array, so
	/// reordering these changes which picture goes with which tip.
	/// </summary>
	[NonSerialized]
	public static string[] Tips = new string[]{"Do not try this at home!", "Keep your eyes on the Ballsmeter!\nThis game is not for the slow ones...", "Only chickens stab far from fingers.\nOne to the right, one to the left!\nIf you got the balls...", "Each gesture has different stabbing areas.\nBe ready!", "If you want to compete with your friends,\nconnect with facebook"};
	
	/// <summary>
	/// This string and the next two fill the loading, updating and storage labels in mdilKontrol.
	/// </summary>
	[NonSerialized]
	public static string yukleniyor = "Loading...";
	
	[NonSerialized]
	public static string indiriliyor = "Updating...\nThis Might Take a While.";
	
	[NonSerialized]
	public static string yeryok = "No Enough Storage is Available.";
	
	/// <summary>
	/// Indices 0 to 6 are button labels; 7 to 9 are the three new-record banners.
	/// </summary>
	[NonSerialized]
	public static string[] Tuslar = new string[]{"Again?", "Quit?", "RESTART", "CONTINUE", "HOME", "Share on Facebook", "Gotta be Faster!", "NEW RECORD!", "NEW TIME RECORD!", "NEW TIME AND SCORE RECORD!"};
	
	/// <summary>
	/// Index 0 is the off wording and 1 the on wording; dilKontrol relies on that order.
	/// </summary>
	[NonSerialized]
	public static string[] OnOff = new string[]{"OFF", "ON"};
	
	/// <summary>
	/// Title and description pairs, except "Hidden" at index 8, which stands alone and moves every
	/// later title to an odd index. dilKontrol reads all 21 entries.
	/// </summary>
	[NonSerialized]
	public static string[] Basarimlar = new string[]{"First Blood", "Cut your hand once.", "Empty Bucket", "Do nothing!", "Combo Master", "Reach the combo x10.", "Combo God", "Reach the combo x11.",
		"Hidden", "Non-Liker", "Cut your thumb 100 times.", "Nose Picker", "Cut your forefinger 100 times.", "Fingerbird", "Cut your middle finger 100 times.", "Anti-Marriage", "Cut your ring finger 100 times.",
		"Little Angel", "Cut your little finger 100 times.", "The Good Shepherd", "Stab your hand 100 times."};
	
	/// <summary>
	/// Four tutorial pages, passed on whole as egitim; none is read by index in the code here.
	/// </summary>
	[NonSerialized]
	public static string[] Egitim = new string[]{"THE POINT OF THIS GAME IS, HITTING THE AREA BETWEEN YOUR FINGERS, WITH A KNIFE. IT'S A MUST, TO DO IT FAST, IN ORDER TO INCREASE COMBO MULTIPLIER!", "EACH HAND GESTURE\nHAS DIFFERENT AREAS FOR STABBING.\nBE READY!",
		"ONLY CHICKENS STAB FAR FROM THE FINGERS!\nIF YOU HEAR 'BOCK BOCK' IT MEANS YOU ARE STABBING THE WRONG PLACE...", "BALLSMETER 'CHICKENS OUT' ON YOU IF YOU GO SLOW. AND YOU END WITH IT! MOVE FAST! START COMBOS!"};
	
	[NonSerialized]
	public static string GalnedorYazi = string.Empty;
	
	[NonSerialized]
	public static string CyrolorYazi = string.Empty;
	
	[NonSerialized]
	public static string FennetecYazi = string.Empty;
	
	[NonSerialized]
	public static string EkipYazi = string.Empty;
	
	/// <summary>
	/// mdilKontrol schedules these five in order, the first with the shortest delay and the last
	/// with the longest.
	/// </summary>
	[NonSerialized]
	public static string[] Bildirimler = new string[] {
		"Would you maybe, cut a few fingers?",
		"Still no itchy fingers?",
		"What are you afraid of, this much?",
		"I can almost hear 'Bock! Bock!'",
		"I find you lack of courage, disturbing."
	};
	
	/// <summary>
	/// Five groups of three, each a question followed by its yes and no answers, so group n starts
	/// at index 3n.
	/// </summary>
	[NonSerialized]
	public static string[] PopUplar = new string[] {
		"Are you absolutely sure, you want to disconnect from Facebook?",
		"Yes, I am!",
		"No, I want to rethink my life.",
		"You want to challange your friends on Facebook?",
		"I’ll execute every last one of 'em!",
		"No, they're not worthy.",
		"Do you like FingAAH!?",
		"Yes! I'll rate it right now.",
		"Yes, but I'll rate it later.",
		"Seriously, don't you wonder, how to play the game?",
		"Hmmm, let me see it.",
		"Nope, maybe later I look from the '?'" ,
		"Do you really want to quit? =(",
		"Yes, I'll be back with fresh blood.",
		"No, no! It was a mistake."
	};
	
}
