/*
 * Drives the league table screen. On first entry it resets the round counter and builds the teams.
 * Each scene start then draws the table from the shared static CupData and, unless CupData.isBack
 * is set, advances one round. A round simulates three random matches among list positions 1 to 7
 * and makes the remaining team the player's next opponent in CharactersData. Position 0 is never
 * simulated or chosen. The table is filled before the round runs, so new results show on the next
 * visit.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

public class LeagueController : MonoBehaviour {

    void Start() {
        // Static state outlives scene loads, so this one-time setup runs only until isStarted is
        // set.
        if( !CupData.isStarted ) {
            CupData.gameNumber = 0;
            CupData.isStarted = true;
            TeamGenerator generator = new TeamGenerator();
            generator.GenerateTeams();
            CupData.isBack = false;
        }
        FillTable();
        // When isBack is true the table is only redrawn: no round advances and the opponent stays
        // unchanged.
        if(!CupData.isBack) {
            CupData.gameNumber = CupData.gameNumber + 1;
            ScheduleGame();
        }
        Debug.Log( CupData.teams.Count + " teams" );
    }

    private void ScheduleGame() {
        // Rounds 8 to 14 repeat the pairings of rounds 1 to 7. In each branch every position from
        // 1 to 7 appears exactly once. A gameNumber above 14 matches no branch, so nothing is
        // simulated.
        if(CupData.gameNumber == 1 || CupData.gameNumber == 8) {
            RandomizeResult( (TeamData)CupData.teams[ 1 ], (TeamData)CupData.teams[ 6 ] );
            RandomizeResult( (TeamData)CupData.teams[ 2 ], (TeamData)CupData.teams[ 5 ] );
            RandomizeResult( (TeamData)CupData.teams[ 3 ], (TeamData)CupData.teams[ 4 ] );
            SetOpponentData( (TeamData)CupData.teams[ 7 ] );
        } else if(CupData.gameNumber == 2 || CupData.gameNumber == 9) {
            RandomizeResult( (TeamData)CupData.teams[ 7 ], (TeamData)CupData.teams[ 5 ] );
            RandomizeResult( (TeamData)CupData.teams[ 1 ], (TeamData)CupData.teams[ 4 ] );
            RandomizeResult( (TeamData)CupData.teams[ 2 ], (TeamData)CupData.teams[ 3 ] );
            SetOpponentData( (TeamData)CupData.teams[ 6 ] );
        } else if(CupData.gameNumber == 3 || CupData.gameNumber == 10) {
            RandomizeResult( (TeamData)CupData.teams[ 6 ], (TeamData)CupData.teams[ 4 ] );
            RandomizeResult( (TeamData)CupData.teams[ 7 ], (TeamData)CupData.teams[ 3 ] );
            RandomizeResult( (TeamData)CupData.teams[ 1 ], (TeamData)CupData.teams[ 2 ] );
            SetOpponentData( (TeamData)CupData.teams[ 5 ] );
        } else if(CupData.gameNumber == 4 || CupData.gameNumber == 11) {
            RandomizeResult( (TeamData)CupData.teams[ 5 ], (TeamData)CupData.teams[ 3 ] );
            RandomizeResult( (TeamData)CupData.teams[ 6 ], (TeamData)CupData.teams[ 2 ] );
            RandomizeResult( (TeamData)CupData.teams[ 7 ], (TeamData)CupData.teams[ 1 ] );
            SetOpponentData( (TeamData)CupData.teams[ 4 ] );
        } else if(CupData.gameNumber == 5 || CupData.gameNumber == 12) {
            RandomizeResult( (TeamData)CupData.teams[ 4 ], (TeamData)CupData.teams[ 2 ] );
            RandomizeResult( (TeamData)CupData.teams[ 5 ], (TeamData)CupData.teams[ 1 ] );
            RandomizeResult( (TeamData)CupData.teams[ 6 ], (TeamData)CupData.teams[ 7 ] );
            SetOpponentData( (TeamData)CupData.teams[ 3 ] );
        } else if(CupData.gameNumber == 6 || CupData.gameNumber == 13) {
            RandomizeResult( (TeamData)CupData.teams[ 3 ], (TeamData)CupData.teams[ 1 ] );
            RandomizeResult( (TeamData)CupData.teams[ 4 ], (TeamData)CupData.teams[ 7 ] );
            RandomizeResult( (TeamData)CupData.teams[ 5 ], (TeamData)CupData.teams[ 6 ] );
            SetOpponentData( (TeamData)CupData.teams[ 2 ] );
        } else if(CupData.gameNumber == 7 || CupData.gameNumber == 14) {
            RandomizeResult( (TeamData)CupData.teams[ 2 ], (TeamData)CupData.teams[ 7 ] );
            RandomizeResult( (TeamData)CupData.teams[ 3 ], (TeamData)CupData.teams[ 6 ] );
            RandomizeResult( (TeamData)CupData.teams[ 4 ], (TeamData)CupData.teams[ 5 ] );
            SetOpponentData( (TeamData)CupData.teams[ 1 ] );
        }
    }

    /// <summary>
    /// rnd picks the outcome (40% teamData1 wins, 40% teamData2 wins, 20% draw). rndNumber picks
    /// the winner's goals from 1 to 5 in equal bands. The loser gets one fewer goal, so 0 to 4.
    /// </summary>
    private void RandomizeResult ( TeamData teamData1, TeamData teamData2 ) {
        float rnd = Random.value;
        float rndNumber = Random.value;
        int rndResult = 0;
        if(rndNumber < 0.2f)
            rndResult = 1;
        else if(rndNumber < 0.4f)
            rndResult = 2;
        else if(rndNumber < 0.6f)
            rndResult = 3;
        else if(rndNumber < 0.8f)
            rndResult = 4;
        else
            rndResult = 5;

        // Example: rndNumber 0.55 gives 3, and rnd 0.1 makes it a 3-2 win for teamData1. With rnd
        // 0.9 it would be a 3-3 draw.
        if(rnd < 0.4f) {
            teamData1.winsIncrement();
            teamData1.goalsAdd( rndResult );
            teamData2.losesIncrement();
            teamData2.goalsAdd( rndResult - 1 );
        }
        else if(rnd < 0.8f) {
            teamData1.losesIncrement();
            teamData1.goalsAdd( rndResult - 1 );
            teamData2.winsIncrement();
            teamData2.goalsAdd( rndResult );
        }
        else {
            teamData1.drawsIncrement();
            teamData1.goalsAdd( rndResult );
            teamData2.drawsIncrement();
            teamData2.goalsAdd( rndResult );
        }
        // Points are recomputed only after all counters change, so they include this match.
        teamData1.calculatePoints();
        teamData2.calculatePoints();
    }

    private void SetOpponentData( TeamData team ) {
        CupData.opponentTeam = team;
        CharactersData.setChosenOpponentTeamID( team.getTeamID() );
        // Only team IDs below 3 get a named character resource ("player" + team name + "0"). All
        // others share the default.
        if(team.getTeamID() < 3)
            CharactersData.setChoosenOpponentCharacterResourceName( "player" + CharactersData.getTeamNameForID( team.getTeamID() ) + "0" );
        else
            CharactersData.setChoosenOpponentCharacterResourceName( "playerDefault1" );
    }

    private void FillTable() {
        // Sorting a copy keeps CupData.teams in fixed order, which ScheduleGame indexes by
        // position.
        ArrayList teams = new ArrayList( CupData.teams );
        TeamComparer comparer = new TeamComparer();
        teams.Sort( comparer );
        // Scene labels are numbered 1 to 8 while the sorted list is 0-based, hence i - 1. All 48
        // labels and at least eight teams must exist.
        for(int i = 1; i < 9; i++) {
            UILabel teamName = GameObject.Find( "TeamName" + i ).GetComponent<UILabel>();
            UILabel wins = GameObject.Find( "W" + i ).GetComponent<UILabel>();
            UILabel loses = GameObject.Find( "L" + i ).GetComponent<UILabel>();
            UILabel draws = GameObject.Find( "D" + i ).GetComponent<UILabel>();
            UILabel goals = GameObject.Find( "G" + i ).GetComponent<UILabel>();
            UILabel points = GameObject.Find( "P" + i ).GetComponent<UILabel>();
            TeamData team = (TeamData)teams[ i - 1 ];
            teamName.text =  CharactersData.getTeamNameForID( team.getTeamID() );
            wins.text = team.GetWins() + string.Empty;
            loses.text = team.GetLoses() + string.Empty;
            draws.text = team.GetDraws() + string.Empty;
            goals.text = team.GetGoals() + string.Empty;
            points.text = team.GetPoints() + string.Empty;
        }
    }
}
