/*
 * Holds the current match's team and character choice in static fields, and turns team and
 * character IDs into display names, flag resource names and five-number stat arrays. Callers store
 * the chosen team IDs, character IDs and resource names through the setter methods.
 * getCharacterName and GetStats then read the stored player or opponent team ID, chosen by their
 * isPlayer flag, and combine it with the character ID they are given. Team IDs 0 to 31 each have
 * their own entries, and every lookup returns a default for other IDs instead of throwing. Because
 * all state is static, a choice lasts until it is overwritten and is shared by every caller.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class CharactersData
	{
		/// <summary>
		/// Equals the number of team IDs, 0 through 31, that getTeamNameForID, getCharacterName and
		/// GetStats each map to their own case. Adding a team means adding a name constant and a
		/// case to all three switches.
		/// </summary>
		public const int TEAM_NUMBER = 32;
		/// <summary>
		/// Player side of the current match. It starts at 0, so until a setter runs, lookups for
		/// the player use team 0's name, characters, stats and flag.
		/// </summary>
		private static int chosenPlayerTeamID = 0;
		/// <summary>
		/// Opponent side, read by the lookups when isPlayer is false. It also defaults to team 0.
		/// </summary>
		private static int chosenOpponentTeamID = 0;
		/// <summary>
		/// Stored as given for later retrieval; this class neither derives nor checks them. They
		/// stay empty strings until set.
		/// </summary>
		private static string choosenPlayerCharacterResourceName = string.Empty;
		private static string choosenOpponentCharacterResourceName = string.Empty;
		/// <summary>
		/// Kept only for callers: getCharacterName and GetStats take the character ID as an
		/// argument and do not read these fields.
		/// </summary>
		private static int chosenPlayerCharacterID = 0;
		private static int chosenOpponentCharacterID = 0;

		/// <summary>
		/// Built from team 0's constant. Its third argument, "flagCroatia", is exactly the string
		/// getFlagForTeamID(0) returns.
		/// </summary>
		public static Team team = new Team(0, TEAM0_NAME, "flagCroatia");

		public static int playerTeamID = 0;
		public static int opponentTeamID = 0;

		/// <summary>
		/// Each name is also the suffix of a flag resource name, so renaming one changes which
		/// asset the flag methods ask for. A name with a space or hyphen, such as team 22's or team
		/// 18's, keeps it in the resource name.
		/// </summary>
		private const string TEAM0_NAME = "Croatia";
		private const string TEAM1_NAME = "Argentine";
		private const string TEAM2_NAME = "Usa";
		private const string TEAM3_NAME = "Germany";
		private const string TEAM4_NAME = "Brazil";
		private const string TEAM5_NAME = "France";
		private const string TEAM6_NAME = "Belgium";
		private const string TEAM7_NAME = "Netherlands";
		private const string TEAM8_NAME = "Spain";
		private const string TEAM9_NAME = "England";
		private const string TEAM10_NAME = "Japan";
		private const string TEAM11_NAME = "Russia";
		private const string TEAM12_NAME = "Australia";
		private const string TEAM13_NAME = "Italy";
		private const string TEAM14_NAME = "Austria";
		private const string TEAM15_NAME = "Portugal";
		private const string TEAM16_NAME = "Mexico";
		private const string TEAM17_NAME = "Costarica";
		private const string TEAM18_NAME = "Bosnia-Herzegovina";
		private const string TEAM19_NAME = "Uruguay";
		private const string TEAM20_NAME = "Colombia";
		private const string TEAM21_NAME = "Cameroon";
		private const string TEAM22_NAME = "Ivory Coast";
		private const string TEAM23_NAME = "Ecuador";
		private const string TEAM24_NAME = "Algeria";
		private const string TEAM25_NAME = "Nigeria";
		private const string TEAM26_NAME = "Honduras";
		private const string TEAM27_NAME = "Ghana";
		private const string TEAM28_NAME = "Chile";
		private const string TEAM29_NAME = "Switzerland";
		private const string TEAM30_NAME = "Greece";
		private const string TEAM31_NAME = "Iran";
		
		/// <summary>
		/// Maps an ID to its team name through a direct switch. Any ID outside 0 to 31, negatives
		/// included, returns team 0's name, so a bad ID never fails but looks like team 0.
		/// </summary>
		public static string getTeamNameForID(int teamID)
		{
			switch(teamID) {
			case 0:
				return TEAM0_NAME;
			case 1:
				return TEAM1_NAME;
			case 2:
				return TEAM2_NAME;
			case 3:
				return TEAM3_NAME;
			case 4:
				return TEAM4_NAME;
			case 5:
				return TEAM5_NAME;
			case 6:
				return TEAM6_NAME;
			case 7:
				return TEAM7_NAME;
			case 8:
				return TEAM8_NAME;
			case 9:
				return TEAM9_NAME;
			case 10:
				return TEAM10_NAME;
			case 11:
				return TEAM11_NAME;
			case 12:
				return TEAM12_NAME;
			case 13:
				return TEAM13_NAME;
			case 14:
				return TEAM14_NAME;
			case 15:
				return TEAM15_NAME;
			case 16:
				return TEAM16_NAME;
			case 17:
				return TEAM17_NAME;
			case 18:
				return TEAM18_NAME;
			case 19:
				return TEAM19_NAME;
			case 20:
				return TEAM20_NAME;
			case 21:
				return TEAM21_NAME;
			case 22:
				return TEAM22_NAME;
			case 23:
				return TEAM23_NAME;
			case 24:
				return TEAM24_NAME;
			case 25:
				return TEAM25_NAME;
			case 26:
				return TEAM26_NAME;
			case 27:
				return TEAM27_NAME;
			case 28:
				return TEAM28_NAME;
			case 29:
				return TEAM29_NAME;
			case 30:
				return TEAM30_NAME;
			case 31:
				return TEAM31_NAME;
			default:
				return TEAM0_NAME;
			}
		}

		/// <summary>
		/// Gives the display name of one of three characters on either side's team. isPlayer
		/// chooses the stored player or opponent team ID, so the result depends on the last
		/// setChosen...TeamID call as well as on the arguments.
		/// </summary>
		public static string getCharacterName(bool isPlayer, int characterID){

			int teamID;
			if (isPlayer){
				teamID = getChosenPlayerTeamID();
			}else{
				teamID = getChosenOpponentTeamID();
			}

			// Each team case returns the name for character 0, for character 1, or, for any other
			// value (2, 5 or -1 alike), its third name. For example, with the opponent team stored
			// as 1 and characterID 7, a call with isPlayer false reaches case 1 and returns its
			// third name.
			switch(teamID) {
				case 0:
					if(characterID == 0){
						return "Ivan Rakittos";
					}else if(characterID == 1){
						return "Durje ProČop";
					}else{
						return "Luka Midroc";
					}
				case 1:
					if(characterID == 0){
						return "Lineli Mesio";
					}else if(characterID == 1){
						return "Sergid Agüardo";
					}else{
						return "Gonzalo Higuaín";
					}
				case 2:
					if(characterID == 0){
						return "Clint Dempsey";
					}else if(characterID == 1){
						return "Jozy Altedurr";
					}else{
						return "Chris Wondolski";
					}
				case 3:
					if(characterID == 0){
						return "Lukas Podlaski";
					}else if(characterID == 1){
						return "Max Kruser";
					}else{
						return "Toni Kross";
					}
				case 4:
					if(characterID == 0){
						return "Oscerr";
					}else if(characterID == 1){
						return "Ribinho";
					}else{
						return "Nermay";
					}
				case 5:
					if(characterID == 0){
						return "Loic Rimy";
					}else if(characterID == 1){
						return "André-Pierre Gigac";
					}else{
						return "Blaise Matudii";
					}
				case 6:
					if(characterID == 0){
						return "Dries Mertsen";
					}else if(characterID == 1){
						return "Eden Hazord";
					}else{
						return "Felleni";
					}
				case 7:
					if(characterID == 0){
						return "Robin van Persian";
					}else if(characterID == 1){
						return "Klaas-Jan Huuntelar";
					}else{
						return "Leroy Fer";
					}
				case 8:
					if(characterID == 0){
						return "Andrés Iniesta";
					}else if(characterID == 1){
						return "Cesc Fàbregas";
					}else{
						return "David Silva";
					}
				case 9:
					if(characterID == 0){
						return "Wayne Rooney";
					}else if(characterID == 1){
						return "Gary Cahill";
					}else{
						return "Jack Willster";
					}
				case 10:
					if(characterID == 0){
						return "Shinji Okazijaki";
					}else if(characterID == 1){
						return "Yōichirō Kakisteni";
					}else{
						return "Shinji Kegewa";
					}
				case 11:
					if(characterID == 0){
						return "Vasili Berazatski";
					}else if(characterID == 1){
						return "Denis Gloshekov";
					}else{
						return "Aleksandr Karziehkhov";
					}
				case 12:
					if(characterID == 0){
						return "Mile Jedi";
					}else if(characterID == 1){
						return "Mark Brociano";
					}else{
						return "Tim Cihaal";
					}
				case 13:
					if(characterID == 0){
						return "Andrea Parle";
					}else if(characterID == 1){
						return "Mario Baletto";
					}else{
						return "Thiago Matto";
					}
				case 14:
					if(characterID == 0){
						return "Christian Fach";
					}else if(characterID == 1){
						return "Marko Arnitovicic";
					}else{
						return "Martin Hernaik";
					}
				case 15:
					if(characterID == 0){
						return "Cristiano Renaldi";
					}else if(characterID == 1){
						return "Danko Lizaveć";
					}else{
						return "Nemanja Mitac";
					}
				case 16:
					if(characterID == 0){
						return "Chachoritto";
					}else if(characterID == 1){
						return "Hector Hirrario";
					}else{
						return "Marco Febion";
					}
				case 17:
					if(characterID == 0){
						return "Keylor Nivos";
					}else if(characterID == 1){
						return "Bryan Rais";
					}else{
						return "Joel Cambpel";
					}
				case 18:
					if(characterID == 0){
						return "Edin Djecklo";
					}else if(characterID == 1){
						return "Miralem Piano";
					}else{
						return "Asmir Beggini";
					}
				case 19:
					if(characterID == 0){
						return "Luis Suir";
					}else if(characterID == 1){
						return "Edison Cevari";
					}else{
						return "Martin Cecero";
					}
				case 20:
					if(characterID == 0){
						return "James Rodrego";
					}else if(characterID == 1){
						return "Felceo";
					}else{
						return "Juan Cudrido";
					}
				case 21:
					if(characterID == 0){
						return "Samuel Eti";
					}else if(characterID == 1){
						return "Nicolas N'Kali";
					}else{
						return "Vincent Abibaku";
					}
				case 22:
					if(characterID == 0){
						return "Didier Drogtank";
					}else if(characterID == 1){
						return "Yaya Tourra";
					}else{
						return "Gerhivino";
					}
				case 23:
					if(characterID == 0){
						return "Christian Nobody";
					}else if(characterID == 1){
						return "Enner Valente";
					}else{
						return "Carlos Gruzzi";
					}
				case 24:
					if(characterID == 0){
						return "Sofiane Fegullu";
					}else if(characterID == 1){
						return "Yacine Ibrahimo";
					}else{
						return "Ishak Belfodon";
					}
				case 25:
					if(characterID == 0){
						return "Emmanuel Eminikt";
					}else if(characterID == 1){
						return "John Obi Miki";
					}else{
						return "Ahmed Musso";
					}
				case 26:
					if(characterID == 0){
						return "Emilio Izeguide";
					}else if(characterID == 1){
						return "Maynor Figerro";
					}else{
						return "Andy Nager";
					}
				case 27:
					if(characterID == 0){
						return "Kwadwo Asahmoha";
					}else if(characterID == 1){
						return "Andre Andryew";
					}else{
						return "Christian Asut";
					}
				case 28:
					if(characterID == 0){
						return "Arturo Videlli";
					}else if(characterID == 1){
						return "Alexis Sancho";
					}else{
						return "Gary Medelli";
					}
				case 29:
					if(characterID == 0){
						return "Ricardo Rodregues";
					}else if(characterID == 1){
						return "Xherdan Shaqoni";
					}else{
						return "Stephan Lichstenstein";
					}
				case 30:
					if(characterID == 0){
						return "Sokrotas";
					}else if(characterID == 1){
						return "Konstantinos Mitglue";
					}else{
						return "Andreas Semara";
					}
				case 31:
					if(characterID == 0){
						return "Askhan Dejugu";
					}else if(characterID == 1){
						return "Andranik Temorijan";
					}else{
						return "Jalal Hussein";
					}
				// Reached for team IDs outside 0 to 31. This branch has three names of its own,
				// distinct from case 0, even though getTeamNameForID maps the same IDs to team 0's
				// name.
				default:
					if(characterID == 0){
						return "Mate Maleš";
					}else if(characterID == 1){
						return "Duje Čop";
					}else{
						return "Marko Pjaca";
					}
			}
		}

		/// <summary>
		/// The setters store any int without a range check. An ID outside 0 to 31 is handled only
		/// later, by the default branches of the lookups.
		/// </summary>
		public static void setChosenPlayerTeamID(int id){
			chosenPlayerTeamID = id;
		}
		public static int getChosenPlayerTeamID(){
			return chosenPlayerTeamID;
		}
		public static void setChosenOpponentTeamID(int id){
			chosenOpponentTeamID = id;
		}
		public static int getChosenOpponentTeamID(){
			return chosenOpponentTeamID;
		}
		/// <summary>
		/// The character IDs are stored without checks. getCharacterName separates 0, 1 and
		/// everything else, while GetStats separates 0, 2 and everything else.
		/// </summary>
		public static void setPlayerCharacterID(int id){
			chosenPlayerCharacterID = id;
		}
		public static int getPlayerCharacterID(){
			return chosenPlayerCharacterID;
		}
		public static void setChoosenOpponentCharacterID(int id){
			chosenOpponentCharacterID = id;
		}
		public static int getChoosenOpponentCharacterID(){
			return chosenOpponentCharacterID;
		}
		/// <summary>
		/// Resource names are stored exactly as given, null included, and the getters return the
		/// same reference.
		/// </summary>
		public static void setChoosenPlayerCharacterResourceName(string name){
			choosenPlayerCharacterResourceName = name;
		}
		public static string getChoosenPlayerCharacterResourceName(){
			return choosenPlayerCharacterResourceName;
		}
		public static void setChoosenOpponentCharacterResourceName(string name){
			choosenOpponentCharacterResourceName = name;
		}
		public static string getChoosenOpponentCharacterResourceName(){
			return choosenOpponentCharacterResourceName;
		}

		/// <summary>
		/// Prefixes "flag" to the stored player team's name. For example, team ID 3 gives "flag"
		/// followed by TEAM3_NAME, and an out-of-range stored ID gives team 0's flag name.
		/// </summary>
		public static string getPlayerFlagResource(){
			return "flag"+getTeamNameForID(chosenPlayerTeamID);
		}
		
		/// <summary>
		/// Same construction, from the stored opponent team ID.
		/// </summary>
		public static string getOpponentFlagResource(){
			return "flag"+getTeamNameForID(chosenOpponentTeamID);
		}
		/// <summary>
		/// Like the two methods above, but for an explicit ID, so a caller can get the flag of a
		/// team that is not in the current match.
		/// </summary>
		public static string getFlagForTeamID(int id){
			return "flag"+getTeamNameForID(id);
		}
		/// <summary>
		/// Returns a new five-element array for a character of the player's or the opponent's
		/// stored team. Every call allocates a fresh array, so a caller may change the result
		/// without affecting later lookups.
		/// </summary>
		public static int[] GetStats(bool isPlayer, int characterID){
			
			int teamID;
			if (isPlayer){
				teamID = getChosenPlayerTeamID();
			}else{
				teamID = getChosenOpponentTeamID();
			}
			
			// Unlike getCharacterName, which separates character IDs 0 and 1, each case here tests
			// 0 and 2. Character 1 and every other ID share the case's final array. For example,
			// with team 1 the IDs 0, 2 and 1 give {9,8,7,8,7}, {5,5,6,5,5} and {4,4,4,3,4}.
			switch(teamID) {
				case 0:
					if(characterID == 0){
						return new int[]{5,5,6,5,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,2,2};
				case 1:
					if(characterID == 0){
						return new int[]{9,8,7,8,7};
					}else if(characterID == 2){
						return new int[]{5,5,6,5,5};
					}
					return new int[]{4,4,4,3,4};
				case 2:
					if(characterID == 0){
						return new int[]{4,4,5,4,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,2,2};
				case 3:
					if(characterID == 0){
						return new int[]{7,6,7,8,7};
					}else if(characterID == 2){
						return new int[]{5,5,6,5,5};
					}
					return new int[]{4,4,4,3,4};
				case 4:
					if(characterID == 0){
						return new int[]{8,8,7,8,7};
					}else if(characterID == 2){
						return new int[]{5,5,6,5,5};
					}
					return new int[]{4,4,4,3,4};
				case 5:
					if(characterID == 0){
						return new int[]{8,8,7,8,7};
					}else if(characterID == 2){
						return new int[]{5,5,6,5,5};
					}
					return new int[]{4,4,4,3,4};
				case 6:
					if(characterID == 0){
						return new int[]{5,5,6,5,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,2,2};
				case 7:
					if(characterID == 0){
						return new int[]{7,6,7,8,7};
					}else if(characterID == 2){
						return new int[]{5,5,6,5,5};
					}
					return new int[]{4,3,4,3,4};
				case 8:
					if(characterID == 0){
						return new int[]{7,6,7,7,7};
					}else if(characterID == 2){
						return new int[]{5,6,6,5,5};
					}
					return new int[]{4,3,4,3,4};
				case 9:
					if(characterID == 0){
						return new int[]{5,5,6,5,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,2,2};
				case 10:
					if(characterID == 0){
						return new int[]{5,5,6,5,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,2,2};
				case 11:
					if(characterID == 0){
						return new int[]{5,4,5,4,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,2,2};
				case 12:
					if(characterID == 0){
						return new int[]{4,4,4,3,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,2,2};
				case 13:
					if(characterID == 0){
						return new int[]{7,6,7,7,7};
					}else if(characterID == 2){
						return new int[]{5,6,6,5,5};
					}
					return new int[]{4,3,4,3,4};
				case 14:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					// From team 14 onward, every case except team 24 returns {2,2,2,1,2} for IDs
					// other than 0 and 2.
					return new int[]{2,2,2,1,2};
				case 15:
					if(characterID == 0){
						return new int[]{7,8,8,7,9};
					}else if(characterID == 2){
						return new int[]{4,4,4,3,4};
					}
					return new int[]{2,2,2,1,2};
				case 16:
					if(characterID == 0){
						return new int[]{6,5,5,4,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 17:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 18:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 19:
					if(characterID == 0){
						return new int[]{6,5,5,4,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 20:
					if(characterID == 0){
						return new int[]{6,7,7,4,5};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 21:
					if(characterID == 0){
						return new int[]{6,6,6,5,6};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 22:
					if(characterID == 0){
						return new int[]{6,6,5,8,7};
					}else if(characterID == 2){
						return new int[]{5,5,6,6,6};
					}
					return new int[]{2,2,2,1,2};
				case 23:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 24:
					if(characterID == 0){
						// Team 24's three arrays have the smallest sums of all 32 team cases: 14,
						// 12 and 7.
						return new int[]{3,3,3,3,2};
					}else if(characterID == 2){
						return new int[]{2,3,2,2,3};
					}
					return new int[]{1,1,2,1,2};
				case 25:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 26:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 27:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 28:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 29:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 30:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				case 31:
					if(characterID == 0){
						return new int[]{4,4,4,3,4};
					}else if(characterID == 2){
						return new int[]{3,3,3,2,3};
					}
					return new int[]{2,2,2,1,2};
				// Team IDs outside 0 to 31 get all ones for every character ID, lower in every
				// position than any team case.
				default:
					return new int[]{1,1,1,1,1};
			}
		}
	}
}
