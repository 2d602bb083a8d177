/*
 * Wraps a team's id, display name and flag sprite resource name in a read-only Team. TeamSelector
 * steps through team ids cyclically and builds a Team for each id from CharactersData.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class Team
    {
        private int id;
        private string name;
        private string resourceName;

        public Team(int id, string name, string resourceName)
        {
            this.id = id;
            this.name = name;
            this.resourceName = resourceName;
        }

        public int getID()
        {
            return id;
        }

        public string getName()
        {
            return name;
        }

        public string getResourceName()
        {
            return resourceName;
        }
    }

    public class TeamSelector
    {

        public TeamSelector()
        {

        }

        private Team SelectTeam(int teamID)
        {
            // The resource name is "flag" followed by the team name, so a team named X loads the
            // sprite at path flagX.
            return new Team(teamID, CharactersData.getTeamNameForID(teamID), "flag" + CharactersData.getTeamNameForID(teamID));
        }

        public Team getNextTeam(int teamID)
        {
            int id = teamID;
            // Wraps forward: with TEAM_NUMBER 8, id 7 steps to 0.
            if(++id >= CharactersData.TEAM_NUMBER)
            {
                id = 0;
            }
            return SelectTeam(id);
        }

        public Team getPreviousTeam(int teamID)
        {
            int id = teamID;
            // Wraps backward: id 0 steps to TEAM_NUMBER - 1, which is 7 when there are 8 teams.
            if(--id < 0)
            {
                id = CharactersData.TEAM_NUMBER - 1;
            }
            return SelectTeam(id);
        }

    }
}
