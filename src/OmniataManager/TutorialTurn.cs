/*
 * Numbered tutorial steps in play order, alternating my-turn and opponent-turn entries over five
 * turns in each of two games.
 */
using UnityEngine;

namespace OmniataManager
{
    public enum TutorialTurn
    {
        /// <summary>
        /// Non is 0, so an unset or default TutorialTurn equals Non.
        /// </summary>
        Non = 0,
        Install = 1,
        Matchmaking = 2,
        FirstGame_MyTurn_1 = 3,
        FirstGame_OpponentTurn_1 = 4,
        FirstGame_MyTurn_2 = 5,
        FirstGame_OpponentTurn_2 = 6,
        FirstGame_MyTurn_3 = 7,
        FirstGame_OpponentTurn_3 = 8,
        FirstGame_MyTurn_4 = 9,
        FirstGame_OpponentTurn_4 = 10,
        FirstGame_MyTurn_5 = 11,
        FirstGame_OpponentTurn_5 = 12,
        /// <summary>
        /// Values run consecutively, so the first game spans five turn pairs (3 through 12)
        /// followed by its result (13).
        /// </summary>
        FirstGame_Result = 13,
        First_MainMenu = 14,
        StageSelect = 15,
        SecondGame_MyTurn_1 = 16,
        SecondGame_OpponentTurn_1 = 17,
        SecondGame_MyTurn_2 = 18,
        SecondGame_OpponentTurn_2 = 19,
        SecondGame_MyTurn_3 = 20,
        SecondGame_OpponentTurn_3 = 21,
        SecondGame_MyTurn_4 = 22,
        SecondGame_OpponentTurn_4 = 23,
        SecondGame_MyTurn_5 = 24,
        SecondGame_OpponentTurn_5 = 25,
        SecondGame_Result = 26,
        ConnectionToFacebook = 27,
        Second_MainMenu = 28,
    }
}
