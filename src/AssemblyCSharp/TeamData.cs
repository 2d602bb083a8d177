/*
 * Holds one cup team's record and fills the cup's team list. TeamData counts wins, losses, draws
 * and goals, but points are recomputed only when calculatePoints is called, so callers must call
 * it after recording results and before reading GetPoints. TeamGenerator clears CupData.teams and
 * adds the player's team first, also storing it as CupData.playerTeam. It then adds seven more
 * teams with distinct random ids, giving eight entries.
 */
using System;

namespace AssemblyCSharp
{
    public class TeamData  {

        private int id;
        private String name;
        private int playerId;
        private int wins;
        private int loses;
        private int draws;
        private int goals;
        private int points;

        /// <summary>
        /// Leaves every field at its default: id 0, name null and all counts 0.
        /// </summary>
        public TeamData()
        {
        }

        public TeamData(int id, String name, int playerId)
        {
            this.id = id;
            this.name = name;
            this.playerId = playerId;

            goals = points = wins = loses = draws = 0;
        }

        public void winsIncrement()
        {
            ++wins;
        }
        public void losesIncrement()
        {
            ++loses;
        }
        public void drawsIncrement()
        {
            ++draws;

        }
        public void goalsAdd(int goals)
        {
            this.goals += goals;
        }
        public void calculatePoints()
        {
            // Two points per win, one per draw and none per loss, so 3 wins and 2 draws give 8;
            // goals do not count.
            points = wins*2 + draws;
        }
   
        public int getTeamID()
        {
            return id;
        }

        public int GetPoints()
        {
            return points;
        }
        public int GetWins()
        {
            return wins;
        }
        public int GetLoses()
        {
            return loses;
        }
        public int GetDraws()
        {
            return draws;
        }
        public int GetGoals()
        {
            return goals;
        }

    }

    public class TeamGenerator
    {
        public TeamGenerator()
        {
        }

        public void GenerateTeams()
        {
            // Clearing first means a repeated call builds a fresh cup instead of appending to the
            // old one.
            CupData.teams.Clear();

            // The player's team keeps the chosen character id, while generated teams get 0.
            TeamData playerTeamData = new TeamData(CharactersData.getChosenPlayerTeamID(), CharactersData.getTeamNameForID(CharactersData.getChosenPlayerTeamID()), CharactersData.getPlayerCharacterID());
            CupData.playerTeam = playerTeamData;
            
            CupData.teams.Add(playerTeamData);

            // Seven generated teams plus the player's team make eight.
            for (int i = 0; i < 7; ++i)
            {
                bool generatedID = false;
                bool idUsed = false;

                int generatedTeamID = 0;

                // Rerolls until the id differs from every team already in the list, the player's
                // included, so no team appears twice.
                while (!generatedID)
                {
                    idUsed = false;

                    System.Random rnd = new System.Random();
                    // The upper bound is exclusive, so ids run from 0 to TEAM_NUMBER - 1.
                    generatedTeamID = rnd.Next(0, CharactersData.TEAM_NUMBER);

                    foreach (TeamData data in CupData.teams)
                    {
                        if(data.getTeamID() == generatedTeamID)
                        {
                            idUsed = true;
                        }
                    }

                    if (idUsed)
                    {
                        generatedID = false;
                        idUsed = false;
                    }
                    else
                    {
                        generatedID = true;
                    }
                }

                CupData.teams.Add(new TeamData(generatedTeamID, CharactersData.getTeamNameForID(generatedTeamID), 0));
            }
        }
    }
}
